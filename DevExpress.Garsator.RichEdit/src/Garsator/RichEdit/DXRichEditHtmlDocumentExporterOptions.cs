using DevExpress.Office.Design;
using DevExpress.Utils.Controls;
using DevExpress.IxriVik.Export;
using DevExpress.IxriVik.Export.Html;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
#if !THEME
using DevExpress.Garsator.Core;
#endif

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditHtmlDocumentExporterOptions : DXRichEditOptionsBase<HtmlDocumentExporterOptions> {
		public static readonly DependencyProperty HtmlNumberingListExportFormatProperty = DependencyProperty.Register("HtmlNumberingListExportFormat", typeof(HtmlNumberingListExportFormat), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(HtmlNumberingListExportFormat.HtmlFormat, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnHtmlNumberingListExportFormatChanged((HtmlNumberingListExportFormat)e.OldValue, (HtmlNumberingListExportFormat)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnHtmlNumberingListExportFormatCoerceValue((HtmlNumberingListExportFormat)v)));
		public static readonly DependencyProperty CssPropertiesExportTypeProperty = DependencyProperty.Register("CssPropertiesExportType", typeof(CssPropertiesExportType), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(CssPropertiesExportType.Style, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnCssPropertiesExportTypeChanged((CssPropertiesExportType)e.OldValue, (CssPropertiesExportType)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnCssPropertiesExportTypeCoerceValue((CssPropertiesExportType)v)));
		public static readonly DependencyProperty UriExportTypeProperty = DependencyProperty.Register("UriExportType", typeof(UriExportType), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(UriExportType.Relative, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUriExportTypeChanged((UriExportType)e.OldValue, (UriExportType)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUriExportTypeCoerceValue((UriExportType)v)));
		public static readonly DependencyProperty ExportRootTagProperty = DependencyProperty.Register("ExportRootTag", typeof(ExportRootTag), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(ExportRootTag.Html, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportRootTagChanged((ExportRootTag)e.OldValue, (ExportRootTag)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportRootTagCoerceValue((ExportRootTag)v)));
		public static readonly DependencyProperty ExportImageSizeProperty = DependencyProperty.Register("ExportImageSize", typeof(ExportImageSize), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(ExportImageSize.Auto, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportImageSizeChanged((ExportImageSize)e.OldValue, (ExportImageSize)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportImageSizeCoerceValue((ExportImageSize)v)));
		public static readonly DependencyProperty KeepExternalImageSizeProperty = DependencyProperty.Register("KeepExternalImageSize", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepExternalImageSizeChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepExternalImageSizeCoerceValue((bool)v)));
		public static readonly DependencyProperty KeepLineSpacingProperty = DependencyProperty.Register("KeepLineSpacing", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepLineSpacingChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnKeepLineSpacingCoerceValue((bool)v)));
		public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(Encoding.UTF8, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEncodingCoerceValue((Encoding)v)));
		public static readonly DependencyProperty EmbedImagesProperty = DependencyProperty.Register("EmbedImages", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEmbedImagesChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEmbedImagesCoerceValue((bool)v)));
		public static readonly DependencyProperty DefaultCharacterPropertiesExportToCssProperty = DependencyProperty.Register("DefaultCharacterPropertiesExportToCss", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnDefaultCharacterPropertiesExportToCssCoerceValue((bool)v)));
		public static readonly DependencyProperty TabMarkerProperty = DependencyProperty.Register("TabMarker", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata("\t", (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnTabMarkerChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnTabMarkerCoerceValue((string)v)));
		public static readonly DependencyProperty FontUnitProperty = DependencyProperty.Register("FontUnit", typeof(HtmlFontUnit), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(HtmlFontUnit.Point, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFontUnitChanged((HtmlFontUnit)e.OldValue, (HtmlFontUnit)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFontUnitCoerceValue((HtmlFontUnit)v)));
		public static readonly DependencyProperty UnderlineTocHyperlinksProperty = DependencyProperty.Register("UnderlineTocHyperlinks", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUnderlineTocHyperlinksChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUnderlineTocHyperlinksCoerceValue((bool)v)));
		public static readonly DependencyProperty OverrideImageResolutionProperty = DependencyProperty.Register("OverrideImageResolution", typeof(int), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(96, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnOverrideImageResolutionChanged((int)e.OldValue, (int)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnOverrideImageResolutionCoerceValue((int)v)));
		public static readonly DependencyProperty FootNoteNumberStringFormatProperty = DependencyProperty.Register("FootNoteNumberStringFormat", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNumberStringFormatCoerceValue((string)v)));
		public static readonly DependencyProperty EndNoteNumberStringFormatProperty = DependencyProperty.Register("EndNoteNumberStringFormat", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNumberStringFormatCoerceValue((string)v)));
		public static readonly DependencyProperty FootNoteNamePrefixProperty = DependencyProperty.Register("FootNoteNamePrefix", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnFootNoteNamePrefixCoerceValue((string)v)));
		public static readonly DependencyProperty UseHtml5Property = DependencyProperty.Register("UseHtml5", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUseHtml5Changed((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUseHtml5CoerceValue((bool)v)));
		public static readonly DependencyProperty IgnoreParagraphOutlineLevelProperty = DependencyProperty.Register("IgnoreParagraphOutlineLevel", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreParagraphOutlineLevelCoerceValue((bool)v)));
		public static readonly DependencyProperty UseFontSubstitutionProperty = DependencyProperty.Register("UseFontSubstitution", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUseFontSubstitutionChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnUseFontSubstitutionCoerceValue((bool)v)));
		public static readonly DependencyProperty ExportListItemStyleProperty = DependencyProperty.Register("ExportListItemStyle", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportListItemStyleChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportListItemStyleCoerceValue((bool)v)));
		public static readonly DependencyProperty IgnoreHangingIndentOnNumberingListProperty = DependencyProperty.Register("IgnoreHangingIndentOnNumberingList", typeof(bool), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnIgnoreHangingIndentOnNumberingListCoerceValue((bool)v)));
		public static readonly DependencyProperty EndNoteNamePrefixProperty = DependencyProperty.Register("EndNoteNamePrefix", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNamePrefixChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnEndNoteNamePrefixCoerceValue((string)v)));
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(DocumentPropertyNames.All, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditHtmlDocumentExporterOptions), new FrameworkPropertyMetadata(String.Empty, (d, e) => ((DXRichEditHtmlDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue), (d, v) => ((DXRichEditHtmlDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		public DXRichEditHtmlDocumentExporterOptions() {
		}
		void OnHtmlNumberingListExportFormatChanged(HtmlNumberingListExportFormat oldValue, HtmlNumberingListExportFormat newValue) { }
		object OnHtmlNumberingListExportFormatCoerceValue(HtmlNumberingListExportFormat value) { if(UpdateSourceProperty(() => Source.HtmlNumberingListExportFormat = value)) return Source.HtmlNumberingListExportFormat; return value; }
		[Description("Gets or sets how lists are represented in the resulting document. This is a dependency property.")]
		public HtmlNumberingListExportFormat HtmlNumberingListExportFormat { get => (HtmlNumberingListExportFormat)GetValue(HtmlNumberingListExportFormatProperty); set => SetValue(HtmlNumberingListExportFormatProperty, value); }
		void OnCssPropertiesExportTypeChanged(CssPropertiesExportType oldValue, CssPropertiesExportType newValue) { }
		object OnCssPropertiesExportTypeCoerceValue(CssPropertiesExportType value) { if(UpdateSourceProperty(() => Source.CssPropertiesExportType = value)) return Source.CssPropertiesExportType; return value; }
		[Description("Gets or sets how the style sheet properties are exported. This is a dependency property.")]
		public CssPropertiesExportType CssPropertiesExportType { get => (CssPropertiesExportType)GetValue(CssPropertiesExportTypeProperty); set => SetValue(CssPropertiesExportTypeProperty, value); }
		void OnUriExportTypeChanged(UriExportType oldValue, UriExportType newValue) { }
		object OnUriExportTypeCoerceValue(UriExportType value) { if(UpdateSourceProperty(() => Source.UriExportType = value)) return Source.UriExportType; return value; }
		[Description("Gets or sets how the links to external content are saved in the exported document. This is a dependency property.")]
		public UriExportType UriExportType { get => (UriExportType)GetValue(UriExportTypeProperty); set => SetValue(UriExportTypeProperty, value); }
		void OnExportRootTagChanged(ExportRootTag oldValue, ExportRootTag newValue) { }
		object OnExportRootTagCoerceValue(ExportRootTag value) { if(UpdateSourceProperty(() => Source.ExportRootTag = value)) return Source.ExportRootTag; return value; }
		[Description("Gets or sets the root tag of the HTML document to start the export. This is a dependency property.")]
		public ExportRootTag ExportRootTag { get => (ExportRootTag)GetValue(ExportRootTagProperty); set => SetValue(ExportRootTagProperty, value); }
		void OnExportImageSizeChanged(ExportImageSize oldValue, ExportImageSize newValue) { }
		object OnExportImageSizeCoerceValue(ExportImageSize value) { if(UpdateSourceProperty(() => Source.ExportImageSize = value)) return Source.ExportImageSize; return value; }
		[Description("Gets or sets how the current image size is preserved in the resulting HTML output. This is a dependency property.")]
		public ExportImageSize ExportImageSize { get => (ExportImageSize)GetValue(ExportImageSizeProperty); set => SetValue(ExportImageSizeProperty, value); }
		void OnKeepExternalImageSizeChanged(bool oldValue, bool newValue) { }
		object OnKeepExternalImageSizeCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.KeepExternalImageSize = value)) return Source.KeepExternalImageSize; return value; }
		[Description("Gets or sets whether to fix incorrect export of images in metafile formats. This is a dependency property.")]
		public bool KeepExternalImageSize { get => (bool)GetValue(KeepExternalImageSizeProperty); set => SetValue(KeepExternalImageSizeProperty, value); }
		void OnKeepLineSpacingChanged(bool oldValue, bool newValue) { }
		object OnKeepLineSpacingCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.KeepLineSpacing = value)) return Source.KeepLineSpacing; return value; }
		[Description("Gets or sets whether the Paragraph.LineSpacing setting is exported in HTML. This is a dependency property.")]
		public bool KeepLineSpacing { get => (bool)GetValue(KeepLineSpacingProperty); set => SetValue(KeepLineSpacingProperty, value); }
		void OnEncodingChanged(Encoding oldValue, Encoding newValue) { }
		object OnEncodingCoerceValue(Encoding value) { if(UpdateSourceProperty(() => Source.Encoding = value)) return Source.Encoding; return value; }
		[TypeConverter(typeof(EncodingConverter)), Description("Gets or sets the character encoding used in an exported document. This is a dependency property.")]
		public Encoding Encoding { get => (Encoding)GetValue(EncodingProperty); set => SetValue(EncodingProperty, value); }
		void OnEmbedImagesChanged(bool oldValue, bool newValue) { }
		object OnEmbedImagesCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.EmbedImages = value)) return Source.EmbedImages; return value; }
		[Description("Gets or sets whether the images are embedded in an HTML document. This is a dependency property.")]
		public bool EmbedImages { get => (bool)GetValue(EmbedImagesProperty); set => SetValue(EmbedImagesProperty, value); }
		void OnDefaultCharacterPropertiesExportToCssChanged(bool oldValue, bool newValue) { }
		object OnDefaultCharacterPropertiesExportToCssCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.DefaultCharacterPropertiesExportToCss = value)) return Source.DefaultCharacterPropertiesExportToCss; return value; }
		[Description("Specifies whether the Document.DefaultCharacterProperties formatting is exported in an HTML style sheet. This is a dependency property.")]
		public bool DefaultCharacterPropertiesExportToCss { get => (bool)GetValue(DefaultCharacterPropertiesExportToCssProperty); set => SetValue(DefaultCharacterPropertiesExportToCssProperty, value); }
		void OnTabMarkerChanged(string oldValue, string newValue) { }
		object OnTabMarkerCoerceValue(string value) { if(UpdateSourceProperty(() => Source.TabMarker = value)) return Source.TabMarker; return value; }
		[Description("Gets or sets a character or a string used to replace a tab symbol when exporting a document in HTML format. This is a dependency property.")]
		public string TabMarker { get => (string)GetValue(TabMarkerProperty); set => SetValue(TabMarkerProperty, value); }
		void OnFontUnitChanged(HtmlFontUnit oldValue, HtmlFontUnit newValue) { }
		object OnFontUnitCoerceValue(HtmlFontUnit value) { if(UpdateSourceProperty(() => Source.FontUnit = value)) return Source.FontUnit; return value; }
		[Description("Gets or sets the measurement unit to set the font size when exporting to HTML. This is a dependency property.")]
		public HtmlFontUnit FontUnit { get => (HtmlFontUnit)GetValue(FontUnitProperty); set => SetValue(FontUnitProperty, value); }
		void OnUnderlineTocHyperlinksChanged(bool oldValue, bool newValue) { }
		object OnUnderlineTocHyperlinksCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.UnderlineTocHyperlinks = value)) return Source.UnderlineTocHyperlinks; return value; }
		[Description("Gets or sets whether the Table of Contents entries are underlined in a document exported to HTML format. This is a dependency property.")]
		public bool UnderlineTocHyperlinks { get => (bool)GetValue(UnderlineTocHyperlinksProperty); set => SetValue(UnderlineTocHyperlinksProperty, value); }
		void OnOverrideImageResolutionChanged(int oldValue, int newValue) { }
		object OnOverrideImageResolutionCoerceValue(int value) { if(UpdateSourceProperty(() => Source.OverrideImageResolution = value)) return Source.OverrideImageResolution; return value; }
		[Description("Gets or sets the graphics resolution used to save images when a document is exported in HTML format. This is a dependency property.")]
		public int OverrideImageResolution { get => (int)GetValue(OverrideImageResolutionProperty); set => SetValue(OverrideImageResolutionProperty, value); }
		void OnFootNoteNumberStringFormatChanged(string oldValue, string newValue) { }
		object OnFootNoteNumberStringFormatCoerceValue(string value) { if(UpdateSourceProperty(() => Source.FootNoteNumberStringFormat = value)) return Source.FootNoteNumberStringFormat; return value; }
		[Description("Gets or sets the format string that specifies how the footnote number is transformed into a string to construct the name of the footnote reference in an exported document. This is a dependency property.")]
		public string FootNoteNumberStringFormat { get => (string)GetValue(FootNoteNumberStringFormatProperty); set => SetValue(FootNoteNumberStringFormatProperty, value); }
		void OnEndNoteNumberStringFormatChanged(string oldValue, string newValue) { }
		object OnEndNoteNumberStringFormatCoerceValue(string value) { if(UpdateSourceProperty(() => Source.EndNoteNumberStringFormat = value)) return Source.EndNoteNumberStringFormat; return value; }
		[Description("Gets or sets the format string that specifies how the endnote number is transformed into a string to construct the name of the endnote reference in exported document. This is a dependency property.")]
		public string EndNoteNumberStringFormat { get => (string)GetValue(EndNoteNumberStringFormatProperty); set => SetValue(EndNoteNumberStringFormatProperty, value); }
		void OnFootNoteNamePrefixChanged(string oldValue, string newValue) { }
		object OnFootNoteNamePrefixCoerceValue(string value) { if(UpdateSourceProperty(() => Source.FootNoteNamePrefix = value)) return Source.FootNoteNamePrefix; return value; }
		[Description("Gets or sets the string used to construct the name of the footnote reference in an exported document. This is a dependency property.")]
		public string FootNoteNamePrefix { get => (string)GetValue(FootNoteNamePrefixProperty); set => SetValue(FootNoteNamePrefixProperty, value); }
		void OnUseHtml5Changed(bool oldValue, bool newValue) { }
		object OnUseHtml5CoerceValue(bool value) { if(UpdateSourceProperty(() => Source.UseHtml5 = value)) return Source.UseHtml5; return value; }
		[Description("Gets or sets whether the exported HTML document conforms to the HTML5 specification. This is a dependency property.")]
		public bool UseHtml5 { get => (bool)GetValue(UseHtml5Property); set => SetValue(UseHtml5Property, value); }
		void OnIgnoreParagraphOutlineLevelChanged(bool oldValue, bool newValue) { }
		object OnIgnoreParagraphOutlineLevelCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.IgnoreParagraphOutlineLevel = value)) return Source.IgnoreParagraphOutlineLevel; return value; }
		[Description("Gets or sets whether paragraphs with different Paragraph.OutlineLevel values are exported as text enclosed in the <P> tag. This is a dependency property.")]
		public bool IgnoreParagraphOutlineLevel { get => (bool)GetValue(IgnoreParagraphOutlineLevelProperty); set => SetValue(IgnoreParagraphOutlineLevelProperty, value); }
		void OnUseFontSubstitutionChanged(bool oldValue, bool newValue) { }
		object OnUseFontSubstitutionCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.UseFontSubstitution = value)) return Source.UseFontSubstitution; return value; }
		[Description("Gets or sets whether missing fonts are substituted. This is a dependency property.")]
		public bool UseFontSubstitution { get => (bool)GetValue(UseFontSubstitutionProperty); set => SetValue(UseFontSubstitutionProperty, value); }
		void OnExportListItemStyleChanged(bool oldValue, bool newValue) { }
		object OnExportListItemStyleCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.ExportListItemStyle = value)) return Source.ExportListItemStyle; return value; }
		[Description("Gets or sets whether to disable implicitly writing font settings into <li> tags when exporting a document to the HTML format.")]
		public bool ExportListItemStyle { get => (bool)GetValue(ExportListItemStyleProperty); set => SetValue(ExportListItemStyleProperty, value); }
		void OnIgnoreHangingIndentOnNumberingListChanged(bool oldValue, bool newValue) { }
		object OnIgnoreHangingIndentOnNumberingListCoerceValue(bool value) { if(UpdateSourceProperty(() => Source.IgnoreHangingIndentOnNumberingList = value)) return Source.IgnoreHangingIndentOnNumberingList; return value; }
		[Description("Gets or sets whether to ignore the paragraph's hanging indent value when exporting the numbering and bulleted lists to HTML as plain text.")]
		public bool IgnoreHangingIndentOnNumberingList { get => (bool)GetValue(IgnoreHangingIndentOnNumberingListProperty); set => SetValue(IgnoreHangingIndentOnNumberingListProperty, value); }
		void OnEndNoteNamePrefixChanged(string oldValue, string newValue) { }
		object OnEndNoteNamePrefixCoerceValue(string value) { if(UpdateSourceProperty(() => Source.EndNoteNamePrefix = value)) return Source.EndNoteNamePrefix; return value; }
		[Description("Gets or sets the string used to construct the name or the endnote reference in an exported document. This is a dependency property.")]
		public string EndNoteNamePrefix { get => (string)GetValue(EndNoteNamePrefixProperty); set => SetValue(EndNoteNamePrefixProperty, value); }
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) { }
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) { if(UpdateSourceProperty(() => Source.ExportedDocumentProperties = value)) return Source.ExportedDocumentProperties; return value; }
		[Description("Gets or sets the document properties being exported. This is a dependency property.")]
		public DocumentPropertyNames ExportedDocumentProperties { get => (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); set => SetValue(ExportedDocumentPropertiesProperty, value); }
		void OnTargetUriChanged(string oldValue, string newValue) { }
		object OnTargetUriCoerceValue(string value) { if(UpdateSourceProperty(() => Source.TargetUri = value)) return Source.TargetUri; return value; }
		[Description("Gets or sets the URI of the document being exported. This is a dependency property.")]
		public string TargetUri { get => (string)GetValue(TargetUriProperty); set => SetValue(TargetUriProperty, value); }
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.HtmlNumberingListExportFormat = HtmlNumberingListExportFormat;
			Source.CssPropertiesExportType = CssPropertiesExportType;
			Source.UriExportType = UriExportType;
			Source.ExportRootTag = ExportRootTag;
			Source.ExportImageSize = ExportImageSize;
			Source.KeepExternalImageSize = KeepExternalImageSize;
			Source.KeepLineSpacing = KeepLineSpacing;
			Source.Encoding = Encoding;
			Source.EmbedImages = EmbedImages;
			Source.DefaultCharacterPropertiesExportToCss = DefaultCharacterPropertiesExportToCss;
			Source.TabMarker = TabMarker;
			Source.FontUnit = FontUnit;
			Source.UnderlineTocHyperlinks = UnderlineTocHyperlinks;
			Source.OverrideImageResolution = OverrideImageResolution;
			Source.FootNoteNumberStringFormat = FootNoteNumberStringFormat;
			Source.EndNoteNumberStringFormat = EndNoteNumberStringFormat;
			Source.FootNoteNamePrefix = FootNoteNamePrefix;
			Source.UseHtml5 = UseHtml5;
			Source.IgnoreParagraphOutlineLevel = IgnoreParagraphOutlineLevel;
			Source.UseFontSubstitution = UseFontSubstitution;
			Source.ExportListItemStyle = ExportListItemStyle;
			Source.IgnoreHangingIndentOnNumberingList = IgnoreHangingIndentOnNumberingList;
			Source.EndNoteNamePrefix = EndNoteNamePrefix;
			Source.ExportedDocumentProperties = ExportedDocumentProperties;
			Source.TargetUri = TargetUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(HtmlNumberingListExportFormatProperty, Source.HtmlNumberingListExportFormat);
			SetPropertyValue(CssPropertiesExportTypeProperty, Source.CssPropertiesExportType);
			SetPropertyValue(UriExportTypeProperty, Source.UriExportType);
			SetPropertyValue(ExportRootTagProperty, Source.ExportRootTag);
			SetPropertyValue(ExportImageSizeProperty, Source.ExportImageSize);
			SetPropertyValue(KeepExternalImageSizeProperty, Source.KeepExternalImageSize);
			SetPropertyValue(KeepLineSpacingProperty, Source.KeepLineSpacing);
			SetPropertyValue(EncodingProperty, Source.Encoding);
			SetPropertyValue(EmbedImagesProperty, Source.EmbedImages);
			SetPropertyValue(DefaultCharacterPropertiesExportToCssProperty, Source.DefaultCharacterPropertiesExportToCss);
			SetPropertyValue(TabMarkerProperty, Source.TabMarker);
			SetPropertyValue(FontUnitProperty, Source.FontUnit);
			SetPropertyValue(UnderlineTocHyperlinksProperty, Source.UnderlineTocHyperlinks);
			SetPropertyValue(OverrideImageResolutionProperty, Source.OverrideImageResolution);
			SetPropertyValue(FootNoteNumberStringFormatProperty, Source.FootNoteNumberStringFormat);
			SetPropertyValue(EndNoteNumberStringFormatProperty, Source.EndNoteNumberStringFormat);
			SetPropertyValue(FootNoteNamePrefixProperty, Source.FootNoteNamePrefix);
			SetPropertyValue(UseHtml5Property, Source.UseHtml5);
			SetPropertyValue(IgnoreParagraphOutlineLevelProperty, Source.IgnoreParagraphOutlineLevel);
			SetPropertyValue(UseFontSubstitutionProperty, Source.UseFontSubstitution);
			SetPropertyValue(ExportListItemStyleProperty, Source.ExportListItemStyle);
			SetPropertyValue(IgnoreHangingIndentOnNumberingListProperty, Source.IgnoreHangingIndentOnNumberingList);
			SetPropertyValue(EndNoteNamePrefixProperty, Source.EndNoteNamePrefix);
			SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, Source.TargetUri);
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditHtmlDocumentExporterOptions();
		}
	}
}
