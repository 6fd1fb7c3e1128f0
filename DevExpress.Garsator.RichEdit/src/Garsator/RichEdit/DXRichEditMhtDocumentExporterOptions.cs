/*
 * Exposes the settings of an MhtDocumentExporterOptions object as WPF dependency properties on a
 * Freezable, so they can be set, bound and cloned like other WPF values. Each public setter calls
 * SetValue, and SetValue runs a coerce callback. That callback writes the new value into the
 * wrapped Source options object. When UpdateSourceProperty returns true, the callback reads
 * Source's value back as the effective value. Two base-class overrides sync all values at once in
 * opposite directions: UpdateSourceProperties pushes them into Source inside
 * BeginUpdate/EndUpdate, and UpdateOwnProperties pulls them back from Source. HTML settings reach
 * Source through a cast to HtmlDocumentExporterOptions, and the last two through
 * DocumentExporterOptions.
 */
namespace DevExpress.Garsator.RichEdit {
	using System;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using DevExpress.IxriVik;
	using System.ComponentModel;
	using DevExpress.IxriVik.Export;
	using DevExpress.IxriVik.Export.Html;
	using DevExpress.IxriVik.Model;
	using DevExpress.Office.Model;
	using System.ComponentModel.Design;
	using DevExpress.Office.Design;
	/// <summary>
	/// Every coerce callback and both sync methods cast Source. For the HTML-specific settings,
	/// Source must therefore be an HtmlDocumentExporterOptions at run time; any other type makes
	/// those casts throw InvalidCastException.
	/// </summary>
	public class DXRichEditMhtDocumentExporterOptions : DXRichEditOptionsBase<MhtDocumentExporterOptions> {
		/// <summary>
		/// A new instance starts with every property at its registered default. WPF does not run
		/// coerce callbacks on defaults, so the defaults alone write nothing into Source; writing
		/// starts when a property is set or UpdateSourceProperties runs.
		/// </summary>
		public DXRichEditMhtDocumentExporterOptions() { }
		#region HtmlNumberingListExportFormat
		[Description("Gets or sets how lists are represented in the resulting document. This is a dependency property.")]
		public HtmlNumberingListExportFormat HtmlNumberingListExportFormat {
			// Returns the effective value. After a set, this is what the coerce callback returned,
			// which may be Source's read-back value rather than the one that was assigned.
			get { return (HtmlNumberingListExportFormat)GetValue(HtmlNumberingListExportFormatProperty); }
			// SetValue runs OnHtmlNumberingListExportFormatCoerceValue before storing anything.
			// Assigning here therefore writes into Source at once, as a side effect of the
			// property set.
			set { SetValue(HtmlNumberingListExportFormatProperty, value); }
		}
		/// <summary>
		/// Default is HtmlNumberingListExportFormat.HtmlFormat, with
		/// FrameworkPropertyMetadataOptions.None, so a change triggers no layout or render pass.
		/// Both lambdas cast the sender back to this class and unbox the values before calling the
		/// instance handlers; every region below repeats this pattern.
		/// </summary>
		public static readonly DependencyProperty HtmlNumberingListExportFormatProperty =
						DependencyProperty.Register("HtmlNumberingListExportFormat", typeof(HtmlNumberingListExportFormat), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(HtmlNumberingListExportFormat.HtmlFormat, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnHtmlNumberingListExportFormatChanged((HtmlNumberingListExportFormat)e.OldValue, (HtmlNumberingListExportFormat)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnHtmlNumberingListExportFormatCoerceValue((HtmlNumberingListExportFormat)v)));
		void OnHtmlNumberingListExportFormatChanged(HtmlNumberingListExportFormat oldValue, HtmlNumberingListExportFormat newValue) {
		}
		/// <summary>
		/// The same write-then-read-back pattern runs in every coerce callback below. The
		/// assignment to Source is passed to UpdateSourceProperty as a lambda. When that returns
		/// true, the value Source now holds is returned, so any adjustment Source makes is what the
		/// dependency property stores. Otherwise the incoming value is kept unchanged.
		/// </summary>
		object OnHtmlNumberingListExportFormatCoerceValue(HtmlNumberingListExportFormat value) {
			// Worked case: setting the list format runs this lambda. If UpdateSourceProperty
			// returns true, Source's list format is read back and becomes the effective value. The
			// changed callback fires only if that read-back value differs from the old one.
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).HtmlNumberingListExportFormat = value))
				return ((HtmlDocumentExporterOptions)Source).HtmlNumberingListExportFormat;
			return value;
		}
		#endregion 
		#region CssPropertiesExportType
		[Description("Gets or sets how the style sheets properties are exported. This is a dependency property.")]
		public CssPropertiesExportType CssPropertiesExportType {
			get { return (CssPropertiesExportType)GetValue(CssPropertiesExportTypeProperty); }
			set { SetValue(CssPropertiesExportTypeProperty, value); }
		}
		/// <summary>
		/// Default is CssPropertiesExportType.Style. The callback at the end of this registration
		/// sends each new value through OnCssPropertiesExportTypeCoerceValue, which also updates
		/// Source.
		/// </summary>
		public static readonly DependencyProperty CssPropertiesExportTypeProperty =
						DependencyProperty.Register("CssPropertiesExportType", typeof(CssPropertiesExportType), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(CssPropertiesExportType.Style, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnCssPropertiesExportTypeChanged((CssPropertiesExportType)e.OldValue, (CssPropertiesExportType)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnCssPropertiesExportTypeCoerceValue((CssPropertiesExportType)v)));
		void OnCssPropertiesExportTypeChanged(CssPropertiesExportType oldValue, CssPropertiesExportType newValue) {
		}
		/// <summary>
		/// Reads Source's CssPropertiesExportType after the write, so when Source holds a value
		/// different from the caller's, the dependency property follows Source.
		/// </summary>
		object OnCssPropertiesExportTypeCoerceValue(CssPropertiesExportType value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).CssPropertiesExportType = value))
				return ((HtmlDocumentExporterOptions)Source).CssPropertiesExportType;
			return value;
		}
		#endregion 
		#region UriExportType
		[Description("Gets or sets how the links to external content are saved in the exported document. This is a dependency property.")]
		public UriExportType UriExportType {
			get { return (UriExportType)GetValue(UriExportTypeProperty); }
			set { SetValue(UriExportTypeProperty, value); }
		}
		/// <summary>
		/// Default is UriExportType.Relative. That enum value is stored in the metadata; WPF
		/// reports it as the effective value until the property is first set.
		/// </summary>
		public static readonly DependencyProperty UriExportTypeProperty =
						DependencyProperty.Register("UriExportType", typeof(UriExportType), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(UriExportType.Relative, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnUriExportTypeChanged((UriExportType)e.OldValue, (UriExportType)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnUriExportTypeCoerceValue((UriExportType)v)));
		void OnUriExportTypeChanged(UriExportType oldValue, UriExportType newValue) {
		}
		/// <summary>
		/// Forwards the URI export mode to HtmlDocumentExporterOptions.UriExportType. When
		/// UpdateSourceProperty returns false, the requested mode is stored unchanged.
		/// </summary>
		object OnUriExportTypeCoerceValue(UriExportType value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).UriExportType = value))
				return ((HtmlDocumentExporterOptions)Source).UriExportType;
			return value;
		}
		#endregion 
		#region ExportRootTag
		[Description("Gets or sets the root tag of the MHT document to start the export. This is a dependency property.")]
		public ExportRootTag ExportRootTag {
			get { return (ExportRootTag)GetValue(ExportRootTagProperty); }
			set { SetValue(ExportRootTagProperty, value); }
		}
		/// <summary>
		/// Default is ExportRootTag.Html. Because defaults bypass coercion, Source's own
		/// ExportRootTag stays as it was until this property is set or UpdateSourceProperties
		/// copies it across.
		/// </summary>
		public static readonly DependencyProperty ExportRootTagProperty =
						DependencyProperty.Register("ExportRootTag", typeof(ExportRootTag), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(ExportRootTag.Html, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportRootTagChanged((ExportRootTag)e.OldValue, (ExportRootTag)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportRootTagCoerceValue((ExportRootTag)v)));
		void OnExportRootTagChanged(ExportRootTag oldValue, ExportRootTag newValue) {
		}
		/// <summary>
		/// Returns an object rather than an ExportRootTag because WPF's CoerceValueCallback
		/// signature requires object. The enum is boxed on return and unboxed again by the getter.
		/// </summary>
		object OnExportRootTagCoerceValue(ExportRootTag value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).ExportRootTag = value))
				return ((HtmlDocumentExporterOptions)Source).ExportRootTag;
			return value;
		}
		#endregion 
		#region ExportImageSize
		[Description("Gets or sets how the current image size is preserved in the resulting MHT output. This is a dependency property.")]
		public ExportImageSize ExportImageSize {
			get { return (ExportImageSize)GetValue(ExportImageSizeProperty); }
			set { SetValue(ExportImageSizeProperty, value); }
		}
		/// <summary>
		/// Default is ExportImageSize.Auto. That value is local to this wrapper until it is pushed
		/// into Source.
		/// </summary>
		public static readonly DependencyProperty ExportImageSizeProperty =
						DependencyProperty.Register("ExportImageSize", typeof(ExportImageSize), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(ExportImageSize.Auto, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportImageSizeChanged((ExportImageSize)e.OldValue, (ExportImageSize)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportImageSizeCoerceValue((ExportImageSize)v)));
		void OnExportImageSizeChanged(ExportImageSize oldValue, ExportImageSize newValue) {
		}
		/// <summary>
		/// Mirrors ExportImageSize into Source using the same conditional read-back as the other
		/// enum settings.
		/// </summary>
		object OnExportImageSizeCoerceValue(ExportImageSize value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).ExportImageSize = value))
				return ((HtmlDocumentExporterOptions)Source).ExportImageSize;
			return value;
		}
		#endregion 
		#region KeepExternalImageSize
		[Description("Fixes incorrect export of images in metafile formats. This is a dependency property.")]
		public bool KeepExternalImageSize {
			get { return (bool)GetValue(KeepExternalImageSizeProperty); }
			set { SetValue(KeepExternalImageSizeProperty, value); }
		}
		/// <summary>
		/// Default is false, written as an explicit bool cast so the metadata holds a boxed bool
		/// matching the registered type. WPF rejects a default whose type does not match the
		/// property type.
		/// </summary>
		public static readonly DependencyProperty KeepExternalImageSizeProperty =
						DependencyProperty.Register("KeepExternalImageSize", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)false, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnKeepExternalImageSizeChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnKeepExternalImageSizeCoerceValue((bool)v)));
		void OnKeepExternalImageSizeChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// The bool is unboxed by the registration lambda before this method sees it, so only true
		/// or false ever reaches Source here.
		/// </summary>
		object OnKeepExternalImageSizeCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).KeepExternalImageSize = value))
				return ((HtmlDocumentExporterOptions)Source).KeepExternalImageSize;
			return value;
		}
		#endregion 
		#region KeepLineSpacing
		[Description("Gets or sets whether the Paragraph.LineSpacing setting is exported in MHT. This is a dependency property.")]
		public bool KeepLineSpacing {
			get { return (bool)GetValue(KeepLineSpacingProperty); }
			set { SetValue(KeepLineSpacingProperty, value); }
		}
		/// <summary>
		/// Default is true, unlike KeepExternalImageSize, so line spacing is kept unless it is
		/// turned off.
		/// </summary>
		public static readonly DependencyProperty KeepLineSpacingProperty =
						DependencyProperty.Register("KeepLineSpacing", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnKeepLineSpacingChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnKeepLineSpacingCoerceValue((bool)v)));
		void OnKeepLineSpacingChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes KeepLineSpacing into Source and, when UpdateSourceProperty returns true, returns
		/// Source's stored flag as the effective value.
		/// </summary>
		object OnKeepLineSpacingCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).KeepLineSpacing = value))
				return ((HtmlDocumentExporterOptions)Source).KeepLineSpacing;
			return value;
		}
		#endregion 
		#region Encoding
		/// <summary>
		/// EncodingConverter is the TypeConverter that XAML and designers use to turn text into an
		/// Encoding. A plain string cannot be assigned to an Encoding-typed property without it.
		/// </summary>
		[TypeConverter(typeof(EncodingConverter))]
		[Description("Gets or sets the character encoding used in an exported document. This is a dependency property.")]
		public Encoding Encoding {
			get { return (Encoding)GetValue(EncodingProperty); }
			set { SetValue(EncodingProperty, value); }
		}
		/// <summary>
		/// The default is the static Encoding.UTF8 object. That single instance is shared as the
		/// default by every options object that has not set its own encoding.
		/// </summary>
		public static readonly DependencyProperty EncodingProperty =
						DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(Encoding.UTF8, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnEncodingCoerceValue((Encoding)v)));
		void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
		}
		/// <summary>
		/// Encoding is a reference type, so null is a valid argument here and is passed to Source
		/// as is. The stored result is whatever Source reports back when UpdateSourceProperty
		/// returns true.
		/// </summary>
		object OnEncodingCoerceValue(Encoding value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).Encoding = value))
				return ((HtmlDocumentExporterOptions)Source).Encoding;
			return value;
		}
		#endregion 
		#region DefaultCharacterPropertiesExportToCss
		[Description("Specifies whether the Document.DefaultCharacterProperties formatting is exported in an MHT style sheet. This is a dependency property.")]
		public bool DefaultCharacterPropertiesExportToCss {
			get { return (bool)GetValue(DefaultCharacterPropertiesExportToCssProperty); }
			set { SetValue(DefaultCharacterPropertiesExportToCssProperty, value); }
		}
		/// <summary>
		/// Default is true, so by default the document's default character formatting is written to
		/// the style sheet.
		/// </summary>
		public static readonly DependencyProperty DefaultCharacterPropertiesExportToCssProperty =
						DependencyProperty.Register("DefaultCharacterPropertiesExportToCss", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssCoerceValue((bool)v)));
		void OnDefaultCharacterPropertiesExportToCssChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards the flag to HtmlDocumentExporterOptions.DefaultCharacterPropertiesExportToCss
		/// with the shared conditional read-back.
		/// </summary>
		object OnDefaultCharacterPropertiesExportToCssCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).DefaultCharacterPropertiesExportToCss = value))
				return ((HtmlDocumentExporterOptions)Source).DefaultCharacterPropertiesExportToCss;
			return value;
		}
		#endregion 
		#region TabMarker
		[Description("Gets or sets a character or a string used to replace a tab symbol when exporting a document to MHT format. This is a dependency property.")]
		public string TabMarker {
			get { return (string)GetValue(TabMarkerProperty); }
			set { SetValue(TabMarkerProperty, value); }
		}
		/// <summary>
		/// The default is a one-character string holding a tab, not an empty string. The metadata
		/// stores this literal, and every instance sees it until the property is set.
		/// </summary>
		public static readonly DependencyProperty TabMarkerProperty =
						DependencyProperty.Register("TabMarker", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata("\t", FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnTabMarkerChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnTabMarkerCoerceValue((string)v)));
		void OnTabMarkerChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// No length or null check is made here. Any string, including null or a multi-character
		/// marker, is handed to Source, and the effective value is Source's string when
		/// UpdateSourceProperty returns true.
		/// </summary>
		object OnTabMarkerCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).TabMarker = value))
				return ((HtmlDocumentExporterOptions)Source).TabMarker;
			return value;
		}
		#endregion 
		#region FontUnit
		[Description("Gets or sets the measurement unit to set the font size when exporting to MHT format. This is a dependency property.")]
		public HtmlFontUnit FontUnit {
			get { return (HtmlFontUnit)GetValue(FontUnitProperty); }
			set { SetValue(FontUnitProperty, value); }
		}
		/// <summary>
		/// Default is HtmlFontUnit.Point. FontUnit is the only property here whose CLR type name
		/// differs from its name: it is registered as "FontUnit" but typed HtmlFontUnit.
		/// </summary>
		public static readonly DependencyProperty FontUnitProperty =
						DependencyProperty.Register("FontUnit", typeof(HtmlFontUnit), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(HtmlFontUnit.Point, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnFontUnitChanged((HtmlFontUnit)e.OldValue, (HtmlFontUnit)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnFontUnitCoerceValue((HtmlFontUnit)v)));
		void OnFontUnitChanged(HtmlFontUnit oldValue, HtmlFontUnit newValue) {
		}
		/// <summary>
		/// Writes the unit into HtmlDocumentExporterOptions.FontUnit and takes Source's value back
		/// when UpdateSourceProperty returns true.
		/// </summary>
		object OnFontUnitCoerceValue(HtmlFontUnit value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).FontUnit = value))
				return ((HtmlDocumentExporterOptions)Source).FontUnit;
			return value;
		}
		#endregion 
		#region UnderlineTocHyperlinks
		[Description("Gets or sets whether the Table of Contents entries are underlined in a document exported to MHT format. This is a dependency property.")]
		public bool UnderlineTocHyperlinks {
			get { return (bool)GetValue(UnderlineTocHyperlinksProperty); }
			set { SetValue(UnderlineTocHyperlinksProperty, value); }
		}
		/// <summary>
		/// Default is true, so table-of-contents hyperlinks are underlined unless this is cleared.
		/// </summary>
		public static readonly DependencyProperty UnderlineTocHyperlinksProperty =
						DependencyProperty.Register("UnderlineTocHyperlinks", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnUnderlineTocHyperlinksChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnUnderlineTocHyperlinksCoerceValue((bool)v)));
		void OnUnderlineTocHyperlinksChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards UnderlineTocHyperlinks to Source with the conditional read-back.
		/// </summary>
		object OnUnderlineTocHyperlinksCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).UnderlineTocHyperlinks = value))
				return ((HtmlDocumentExporterOptions)Source).UnderlineTocHyperlinks;
			return value;
		}
		#endregion 
		#region OverrideImageResolution
		[Description("Gets or sets the graphics resolution used to save images when a document is exported in MHT format. This is a dependency property.")]
		public int OverrideImageResolution {
			get { return (int)GetValue(OverrideImageResolutionProperty); }
			set { SetValue(OverrideImageResolutionProperty, value); }
		}
		/// <summary>
		/// Default is 96, boxed as an int so it matches the registered int type. A long or double
		/// literal here would fail WPF's default-value type check.
		/// </summary>
		public static readonly DependencyProperty OverrideImageResolutionProperty =
						DependencyProperty.Register("OverrideImageResolution", typeof(int), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(96, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnOverrideImageResolutionChanged((int)e.OldValue, (int)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnOverrideImageResolutionCoerceValue((int)v)));
		void OnOverrideImageResolutionChanged(int oldValue, int newValue) {
		}
		/// <summary>
		/// No range check is made here, so zero, negative or very large ints reach Source
		/// unchanged. The stored value is whatever Source reports when UpdateSourceProperty returns
		/// true.
		/// </summary>
		object OnOverrideImageResolutionCoerceValue(int value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).OverrideImageResolution = value))
				return ((HtmlDocumentExporterOptions)Source).OverrideImageResolution;
			return value;
		}
		#endregion 
		#region FootNoteNumberStringFormat
		[Description("Gets or sets the format string that specifies how the footnote number is transformed into a string to construct the name of the footnote reference in an exported document. This is a dependency property.")]
		public string FootNoteNumberStringFormat {
			get { return (string)GetValue(FootNoteNumberStringFormatProperty); }
			set { SetValue(FootNoteNumberStringFormatProperty, value); }
		}
		/// <summary>
		/// The default is String.Empty, not null, so reading the property before any set yields a
		/// non-null string.
		/// </summary>
		public static readonly DependencyProperty FootNoteNumberStringFormatProperty =
						DependencyProperty.Register("FootNoteNumberStringFormat", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnFootNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnFootNoteNumberStringFormatCoerceValue((string)v)));
		void OnFootNoteNumberStringFormatChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Passes the footnote number format string to Source without parsing or validating it.
		/// </summary>
		object OnFootNoteNumberStringFormatCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).FootNoteNumberStringFormat = value))
				return ((HtmlDocumentExporterOptions)Source).FootNoteNumberStringFormat;
			return value;
		}
		#endregion 
		#region EndNoteNumberStringFormat
		[Description("Gets or sets the format string that specifies how the endnote number is transformed into a string to construct the name of the endnote reference in exported document. This is a dependency property.")]
		public string EndNoteNumberStringFormat {
			get { return (string)GetValue(EndNoteNumberStringFormatProperty); }
			set { SetValue(EndNoteNumberStringFormatProperty, value); }
		}
		/// <summary>
		/// Registered exactly like FootNoteNumberStringFormat, with a String.Empty default. The two
		/// settings are independent, so one can be changed without the other.
		/// </summary>
		public static readonly DependencyProperty EndNoteNumberStringFormatProperty =
						DependencyProperty.Register("EndNoteNumberStringFormat", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnEndNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnEndNoteNumberStringFormatCoerceValue((string)v)));
		void OnEndNoteNumberStringFormatChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Forwards the endnote number format to
		/// HtmlDocumentExporterOptions.EndNoteNumberStringFormat.
		/// </summary>
		object OnEndNoteNumberStringFormatCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).EndNoteNumberStringFormat = value))
				return ((HtmlDocumentExporterOptions)Source).EndNoteNumberStringFormat;
			return value;
		}
		#endregion 
		#region FootNoteNamePrefix
		[Description("Gets or sets the string used to construct the name of the footnote reference in an exported document. This is a dependency property.")]
		public string FootNoteNamePrefix {
			get { return (string)GetValue(FootNoteNamePrefixProperty); }
			set { SetValue(FootNoteNamePrefixProperty, value); }
		}
		/// <summary>
		/// The default is String.Empty. Its endnote counterpart, EndNoteNamePrefix, is declared
		/// further down rather than next to it, but it follows the same pattern.
		/// </summary>
		public static readonly DependencyProperty FootNoteNamePrefixProperty =
						DependencyProperty.Register("FootNoteNamePrefix", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnFootNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnFootNoteNamePrefixCoerceValue((string)v)));
		void OnFootNoteNamePrefixChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// Writes the footnote prefix into Source, with the read-back used when
		/// UpdateSourceProperty returns true.
		/// </summary>
		object OnFootNoteNamePrefixCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).FootNoteNamePrefix = value))
				return ((HtmlDocumentExporterOptions)Source).FootNoteNamePrefix;
			return value;
		}
		#endregion 
		#region UseHtml5
		[Description("Gets or sets whether the exported MHT conforms to the HTML5 specification. This is a dependency property.")]
		public bool UseHtml5 {
			get { return (bool)GetValue(UseHtml5Property); }
			set { SetValue(UseHtml5Property, value); }
		}
		/// <summary>
		/// Default is false, so the HTML5 mode stays off on a fresh instance until it is set.
		/// </summary>
		public static readonly DependencyProperty UseHtml5Property =
						DependencyProperty.Register("UseHtml5", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)false, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnUseHtml5Changed((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnUseHtml5CoerceValue((bool)v)));
		void OnUseHtml5Changed(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards UseHtml5 to Source. A changed flag takes effect in Source immediately, not only
		/// at the next UpdateSourceProperties.
		/// </summary>
		object OnUseHtml5CoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).UseHtml5 = value))
				return ((HtmlDocumentExporterOptions)Source).UseHtml5;
			return value;
		}
		#endregion 
		#region IgnoreParagraphOutlineLevel
		[Description("Gets or sets whether paragraphs with different Paragraph.OutlineLevel values are exported as text enclosed in the <P> tag. This is a dependency property.")]
		public bool IgnoreParagraphOutlineLevel {
			get { return (bool)GetValue(IgnoreParagraphOutlineLevelProperty); }
			set { SetValue(IgnoreParagraphOutlineLevelProperty, value); }
		}
		/// <summary>
		/// Default is false, so paragraph outline levels are not ignored unless this is set.
		/// </summary>
		public static readonly DependencyProperty IgnoreParagraphOutlineLevelProperty =
						DependencyProperty.Register("IgnoreParagraphOutlineLevel", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)false, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelCoerceValue((bool)v)));
		void OnIgnoreParagraphOutlineLevelChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes IgnoreParagraphOutlineLevel into Source using the shared conditional read-back.
		/// </summary>
		object OnIgnoreParagraphOutlineLevelCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).IgnoreParagraphOutlineLevel = value))
				return ((HtmlDocumentExporterOptions)Source).IgnoreParagraphOutlineLevel;
			return value;
		}
		#endregion 
		#region UseFontSubstitution
		[Description("Gets or sets whether missing fonts are substituted. This is a dependency property.")]
		public bool UseFontSubstitution {
			get { return (bool)GetValue(UseFontSubstitutionProperty); }
			set { SetValue(UseFontSubstitutionProperty, value); }
		}
		/// <summary>
		/// Default is true, so font substitution is on for a fresh instance.
		/// </summary>
		public static readonly DependencyProperty UseFontSubstitutionProperty =
						DependencyProperty.Register("UseFontSubstitution", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnUseFontSubstitutionChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnUseFontSubstitutionCoerceValue((bool)v)));
		void OnUseFontSubstitutionChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards UseFontSubstitution to Source and adopts Source's value when
		/// UpdateSourceProperty returns true.
		/// </summary>
		object OnUseFontSubstitutionCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).UseFontSubstitution = value))
				return ((HtmlDocumentExporterOptions)Source).UseFontSubstitution;
			return value;
		}
		#endregion 
		#region ExportListItemStyle
		[Description("Gets or sets whether to disable implicitly writing font settings into <li> tags when exporting a document to the MHT format.")]
		public bool ExportListItemStyle {
			get { return (bool)GetValue(ExportListItemStyleProperty); }
			set { SetValue(ExportListItemStyleProperty, value); }
		}
		/// <summary>
		/// Default is true. Unlike the properties above, its Description attribute does not mention
		/// that this is a dependency property.
		/// </summary>
		public static readonly DependencyProperty ExportListItemStyleProperty =
						DependencyProperty.Register("ExportListItemStyle", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportListItemStyleChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportListItemStyleCoerceValue((bool)v)));
		void OnExportListItemStyleChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Writes ExportListItemStyle into HtmlDocumentExporterOptions with the same coerce
		/// pattern.
		/// </summary>
		object OnExportListItemStyleCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).ExportListItemStyle = value))
				return ((HtmlDocumentExporterOptions)Source).ExportListItemStyle;
			return value;
		}
		#endregion 
		#region IgnoreHangingIndentOnNumberingList
		[Description("Gets or sets whether to ignore the paragraph's hanging indent value when exporting the numbering and bulleted lists to MHT as plain text.")]
		public bool IgnoreHangingIndentOnNumberingList {
			get { return (bool)GetValue(IgnoreHangingIndentOnNumberingListProperty); }
			set { SetValue(IgnoreHangingIndentOnNumberingListProperty, value); }
		}
		/// <summary>
		/// Default is true. This is the last of the boolean HTML settings pushed and pulled by the
		/// two sync methods below.
		/// </summary>
		public static readonly DependencyProperty IgnoreHangingIndentOnNumberingListProperty =
						DependencyProperty.Register("IgnoreHangingIndentOnNumberingList", typeof(bool), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata((bool)true, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListChanged((bool)e.OldValue, (bool)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListCoerceValue((bool)v)));
		void OnIgnoreHangingIndentOnNumberingListChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Forwards IgnoreHangingIndentOnNumberingList to Source with the conditional read-back.
		/// </summary>
		object OnIgnoreHangingIndentOnNumberingListCoerceValue(bool value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).IgnoreHangingIndentOnNumberingList = value))
				return ((HtmlDocumentExporterOptions)Source).IgnoreHangingIndentOnNumberingList;
			return value;
		}
		#endregion 
		#region EndNoteNamePrefix
		[Description("Gets or sets the string used to construct the name of the endnote reference in an exported document. This is a dependency property.")]
		public string EndNoteNamePrefix {
			get { return (string)GetValue(EndNoteNamePrefixProperty); }
			set { SetValue(EndNoteNamePrefixProperty, value); }
		}
		/// <summary>
		/// Default is String.Empty, matching FootNoteNamePrefix.
		/// </summary>
		public static readonly DependencyProperty EndNoteNamePrefixProperty =
						DependencyProperty.Register("EndNoteNamePrefix", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnEndNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnEndNoteNamePrefixCoerceValue((string)v)));
		void OnEndNoteNamePrefixChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// This is the last setting that goes through the HtmlDocumentExporterOptions cast; the two
		/// regions after it use DocumentExporterOptions.
		/// </summary>
		object OnEndNoteNamePrefixCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((HtmlDocumentExporterOptions)Source).EndNoteNamePrefix = value))
				return ((HtmlDocumentExporterOptions)Source).EndNoteNamePrefix;
			return value;
		}
		#endregion 
		#region ExportedDocumentProperties
		[Description("Gets or sets the document properties being exported. This is a dependency property.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
			set { SetValue(ExportedDocumentPropertiesProperty, value); }
		}
		/// <summary>
		/// The default is DocumentPropertyNames.All. The coerce callback passes the value through
		/// as a whole, so any combination the enum can hold is forwarded unchanged.
		/// </summary>
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty =
						DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(DocumentPropertyNames.All, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		/// <summary>
		/// Casts Source to DocumentExporterOptions, not HtmlDocumentExporterOptions, because
		/// ExportedDocumentProperties is reached on that type.
		/// </summary>
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if(UpdateSourceProperty(() => ((DocumentExporterOptions)Source).ExportedDocumentProperties = value))
				return ((DocumentExporterOptions)Source).ExportedDocumentProperties;
			return value;
		}
		#endregion 
		#region TargetUri
		[Description("Gets or sets the URI of the document being exported. This is a dependency property.")]
		public string TargetUri {
			get { return (string)GetValue(TargetUriProperty); }
			set { SetValue(TargetUriProperty, value); }
		}
		/// <summary>
		/// The default is String.Empty rather than null.
		/// </summary>
		public static readonly DependencyProperty TargetUriProperty =
						DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditMhtDocumentExporterOptions),
						new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
						(d, e) => ((DXRichEditMhtDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
						(d, v) => ((DXRichEditMhtDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// TargetUri is also reached through the DocumentExporterOptions cast. The string is
		/// forwarded as given, with no URI parsing at this level.
		/// </summary>
		object OnTargetUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => ((DocumentExporterOptions)Source).TargetUri = value))
				return ((DocumentExporterOptions)Source).TargetUri;
			return value;
		}
		#endregion 
		/// <summary>
		/// Copies the current value of every dependency property declared here into Source. Each
		/// getter returns the already coerced effective value, so values set earlier were written
		/// once by their coerce callbacks and are written again here. When a property is added, it
		/// needs an assignment here as well as a line in UpdateOwnProperties, or it stops syncing
		/// in that direction.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// BeginUpdate opens the bracket that EndUpdate closes, and all 24 assignments sit
			// between the two calls. A new assignment must also go inside that bracket.
			Source.BeginUpdate();
			((HtmlDocumentExporterOptions)Source).HtmlNumberingListExportFormat = HtmlNumberingListExportFormat;
			((HtmlDocumentExporterOptions)Source).CssPropertiesExportType = CssPropertiesExportType;
			((HtmlDocumentExporterOptions)Source).UriExportType = UriExportType;
			((HtmlDocumentExporterOptions)Source).ExportRootTag = ExportRootTag;
			((HtmlDocumentExporterOptions)Source).ExportImageSize = ExportImageSize;
			((HtmlDocumentExporterOptions)Source).KeepExternalImageSize = KeepExternalImageSize;
			((HtmlDocumentExporterOptions)Source).KeepLineSpacing = KeepLineSpacing;
			((HtmlDocumentExporterOptions)Source).Encoding = Encoding;
			((HtmlDocumentExporterOptions)Source).DefaultCharacterPropertiesExportToCss = DefaultCharacterPropertiesExportToCss;
			((HtmlDocumentExporterOptions)Source).TabMarker = TabMarker;
			((HtmlDocumentExporterOptions)Source).FontUnit = FontUnit;
			((HtmlDocumentExporterOptions)Source).UnderlineTocHyperlinks = UnderlineTocHyperlinks;
			((HtmlDocumentExporterOptions)Source).OverrideImageResolution = OverrideImageResolution;
			((HtmlDocumentExporterOptions)Source).FootNoteNumberStringFormat = FootNoteNumberStringFormat;
			((HtmlDocumentExporterOptions)Source).EndNoteNumberStringFormat = EndNoteNumberStringFormat;
			((HtmlDocumentExporterOptions)Source).FootNoteNamePrefix = FootNoteNamePrefix;
			((HtmlDocumentExporterOptions)Source).UseHtml5 = UseHtml5;
			((HtmlDocumentExporterOptions)Source).IgnoreParagraphOutlineLevel = IgnoreParagraphOutlineLevel;
			((HtmlDocumentExporterOptions)Source).UseFontSubstitution = UseFontSubstitution;
			((HtmlDocumentExporterOptions)Source).ExportListItemStyle = ExportListItemStyle;
			((HtmlDocumentExporterOptions)Source).IgnoreHangingIndentOnNumberingList = IgnoreHangingIndentOnNumberingList;
			((HtmlDocumentExporterOptions)Source).EndNoteNamePrefix = EndNoteNamePrefix;
			((DocumentExporterOptions)Source).ExportedDocumentProperties = ExportedDocumentProperties;
			((DocumentExporterOptions)Source).TargetUri = TargetUri;
			// Closes the bracket opened by BeginUpdate. It runs only after every assignment above
			// has completed without throwing.
			Source.EndUpdate();
		}
		/// <summary>
		/// The reverse of UpdateSourceProperties: it reads each setting from Source and stores it
		/// in the matching dependency property through the base-class SetPropertyValue helper. The
		/// order follows the regions above, ending with the two DocumentExporterOptions settings.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(HtmlNumberingListExportFormatProperty, ((HtmlDocumentExporterOptions)Source).HtmlNumberingListExportFormat);
			SetPropertyValue(CssPropertiesExportTypeProperty, ((HtmlDocumentExporterOptions)Source).CssPropertiesExportType);
			SetPropertyValue(UriExportTypeProperty, ((HtmlDocumentExporterOptions)Source).UriExportType);
			SetPropertyValue(ExportRootTagProperty, ((HtmlDocumentExporterOptions)Source).ExportRootTag);
			SetPropertyValue(ExportImageSizeProperty, ((HtmlDocumentExporterOptions)Source).ExportImageSize);
			SetPropertyValue(KeepExternalImageSizeProperty, ((HtmlDocumentExporterOptions)Source).KeepExternalImageSize);
			SetPropertyValue(KeepLineSpacingProperty, ((HtmlDocumentExporterOptions)Source).KeepLineSpacing);
			// Copies the Encoding reference from Source as is. After this line both objects refer
			// to the same Encoding instance.
			SetPropertyValue(EncodingProperty, ((HtmlDocumentExporterOptions)Source).Encoding);
			SetPropertyValue(DefaultCharacterPropertiesExportToCssProperty, ((HtmlDocumentExporterOptions)Source).DefaultCharacterPropertiesExportToCss);
			SetPropertyValue(TabMarkerProperty, ((HtmlDocumentExporterOptions)Source).TabMarker);
			SetPropertyValue(FontUnitProperty, ((HtmlDocumentExporterOptions)Source).FontUnit);
			SetPropertyValue(UnderlineTocHyperlinksProperty, ((HtmlDocumentExporterOptions)Source).UnderlineTocHyperlinks);
			SetPropertyValue(OverrideImageResolutionProperty, ((HtmlDocumentExporterOptions)Source).OverrideImageResolution);
			SetPropertyValue(FootNoteNumberStringFormatProperty, ((HtmlDocumentExporterOptions)Source).FootNoteNumberStringFormat);
			SetPropertyValue(EndNoteNumberStringFormatProperty, ((HtmlDocumentExporterOptions)Source).EndNoteNumberStringFormat);
			SetPropertyValue(FootNoteNamePrefixProperty, ((HtmlDocumentExporterOptions)Source).FootNoteNamePrefix);
			SetPropertyValue(UseHtml5Property, ((HtmlDocumentExporterOptions)Source).UseHtml5);
			SetPropertyValue(IgnoreParagraphOutlineLevelProperty, ((HtmlDocumentExporterOptions)Source).IgnoreParagraphOutlineLevel);
			SetPropertyValue(UseFontSubstitutionProperty, ((HtmlDocumentExporterOptions)Source).UseFontSubstitution);
			SetPropertyValue(ExportListItemStyleProperty, ((HtmlDocumentExporterOptions)Source).ExportListItemStyle);
			SetPropertyValue(IgnoreHangingIndentOnNumberingListProperty, ((HtmlDocumentExporterOptions)Source).IgnoreHangingIndentOnNumberingList);
			SetPropertyValue(EndNoteNamePrefixProperty, ((HtmlDocumentExporterOptions)Source).EndNoteNamePrefix);
			// The final two reads use the DocumentExporterOptions cast, matching the coerce
			// callbacks for these two properties.
			SetPropertyValue(ExportedDocumentPropertiesProperty, ((DocumentExporterOptions)Source).ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, ((DocumentExporterOptions)Source).TargetUri);
		}
		/// <summary>
		/// Freezable cloning calls CreateInstanceCore to get a blank object of the right type
		/// before copying property values onto it. Returning this concrete class keeps the
		/// MHT-specific properties on clones and frozen copies.
		/// </summary>
		protected override Freezable CreateInstanceCore() { return new DXRichEditMhtDocumentExporterOptions(); }
	}
}
