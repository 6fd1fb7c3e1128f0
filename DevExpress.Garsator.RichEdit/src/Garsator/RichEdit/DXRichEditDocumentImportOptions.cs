/*
 * Wraps a RichEditDocumentImportOptions object, exposed as Source, in WPF dependency properties so
 * import settings can be set from XAML or through bindings. The two scalar settings,
 * FallbackFormat and EncryptionPassword, are written into Source while their values are coerced,
 * and UpdateOwnProperties reads them back from Source. Eight per-format child option objects are
 * each attached to the matching sub-object of Source at two points: when a child property is
 * replaced while Source is already set, and when Source itself changes, which re-points every
 * child. Invalidate passes from this object down to all eight children.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Import;
namespace DevExpress.Garsator.RichEdit {
	#region DocumentImportOptions
	public class DXRichEditDocumentImportOptions : DXRichEditOptionsBase<RichEditDocumentImportOptions> {
		/// <summary>
		/// The children's metadata defaults are null, so this constructor is what puts an object in
		/// each child property. OnSourceChanged and Invalidate call into every child without a null
		/// check and would fail without these objects. Each assignment fires that child's Changed
		/// callback, which attaches it only if Source is already available.
		/// </summary>
		public DXRichEditDocumentImportOptions() {
			SetCurrentValue(RtfOptionsProperty, new DXRichEditRtfDocumentImporterOptions());
			SetCurrentValue(PlainTextOptionsProperty, new DXRichEditPlainTextDocumentImporterOptions());
			SetCurrentValue(HtmlOptionsProperty, new DXRichEditHtmlDocumentImporterOptions());
			SetCurrentValue(MhtOptionsProperty, new DXRichEditMhtDocumentImporterOptions());
			SetCurrentValue(OpenXmlOptionsProperty, new DXRichEditOpenXmlDocumentImporterOptions());
			SetCurrentValue(OpenDocumentOptionsProperty, new DXRichEditOpenDocumentImporterOptions());
			SetCurrentValue(WordMLOptionsProperty, new DXRichEditWordMLDocumentImporterOptions());
			SetCurrentValue(DocOptionsProperty, new DXRichEditDocDocumentImporterOptions());
		}
		/// <summary>
		/// Defaults to PlainText. The coerce callback, not the changed callback, is what carries
		/// the value into Source.
		/// </summary>
		public static readonly DependencyProperty FallbackFormatProperty =
			DependencyProperty.Register("FallbackFormat", typeof(DocumentFormat), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(DocumentFormat.PlainText,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnFallbackFormatChanged((DocumentFormat)e.OldValue, (DocumentFormat)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnFallbackFormatCoerceValue((DocumentFormat)v)));
		/// <summary>
		/// Assigns the requested format to Source inside UpdateSourceProperty. When that call
		/// returns true, the value read back from Source becomes the effective property value, so
		/// any adjustment Source makes on assignment is what the property reports. When it returns
		/// false, the requested value stands. Example: setting FallbackFormat to Html with Source
		/// available runs Source.FallbackFormat = Html and returns whatever Source.FallbackFormat
		/// holds afterwards.
		/// </summary>
		DocumentFormat OnFallbackFormatCoerceValue(DocumentFormat value) {
			if(UpdateSourceProperty(() => Source.FallbackFormat = value)) return Source.FallbackFormat;
			return value;
		}
		/// <summary>
		/// Empty because syncing with Source already happened during coercion, which runs before
		/// this callback.
		/// </summary>
		void OnFallbackFormatChanged(DocumentFormat oldValue, DocumentFormat newValue) {}
		[DescriptionAttribute("Gets or sets the format that is used if no distinct format can be specified or recognized. This is a dependency property.")]
		public DocumentFormat FallbackFormat {
			get { return (DocumentFormat)GetValue(FallbackFormatProperty); }
			set { SetValue(FallbackFormatProperty, value); }
		}
		/// <summary>
		/// Defaults to null, so no password reaches Source until one is set here or pulled in by
		/// UpdateOwnProperties.
		/// </summary>
		public static readonly DependencyProperty EncryptionPasswordProperty =
			DependencyProperty.Register("EncryptionPassword", typeof(string), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnEncryptionPasswordChanged((string)e.OldValue, (string)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnEncryptionPasswordCoerceValue((string)v)));
		/// <summary>
		/// Same assign-then-read-back step as OnFallbackFormatCoerceValue, applied to
		/// Source.EncryptionPassword.
		/// </summary>
		string OnEncryptionPasswordCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.EncryptionPassword = value)) return Source.EncryptionPassword;
			return value;
		}
		void OnEncryptionPasswordChanged(string oldValue, string newValue) {}
		[DescriptionAttribute("Specifies a password used to unprotect a password-protected document during import.")]
		public string EncryptionPassword {
			get { return (string)GetValue(EncryptionPasswordProperty); }
			set { SetValue(EncryptionPasswordProperty, value); }
		}
		/// <summary>
		/// The metadata default is null; the constructor supplies the working instance.
		/// </summary>
		public static readonly DependencyProperty RtfOptionsProperty =
			DependencyProperty.Register("RtfOptions", typeof(DXRichEditRtfDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnRtfOptionsChanged((DXRichEditRtfDocumentImporterOptions)e.OldValue, (DXRichEditRtfDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnRtfOptionsCoerceValue((DXRichEditRtfDocumentImporterOptions)v)));
		/// <summary>
		/// The replaced child is invalidated before the new one is attached to Source.Rtf. If
		/// Source is not set yet, or its Rtf object is null, the new child stays unattached until
		/// OnSourceChanged runs.
		/// </summary>
		void OnRtfOptionsChanged(DXRichEditRtfDocumentImporterOptions oldValue, DXRichEditRtfDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.Rtf;
				if(source != null) newValue.SetSource(source);
			}
		}
		/// <summary>
		/// Returns the value unchanged. Child objects sync through SetSource, not through
		/// UpdateSourceProperty, so nothing is written to Source here.
		/// </summary>
		object OnRtfOptionsCoerceValue(DXRichEditRtfDocumentImporterOptions value) {
			return value;
		}
		/// <summary>
		/// After the base handling of a new Source, every child is re-pointed at the matching
		/// sub-object of that Source. Unlike the Changed callbacks, this does not check the
		/// children or Source's sub-objects for null. Every child property must therefore hold an
		/// object at this point.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			RtfOptions.SetSource(Source.Rtf);
			PlainTextOptions.SetSource(Source.PlainText);
			HtmlOptions.SetSource(Source.Html);
			MhtOptions.SetSource(Source.Mht);
			OpenXmlOptions.SetSource(Source.OpenXml);
			OpenDocumentOptions.SetSource(Source.OpenDocument);
			WordMLOptions.SetSource(Source.WordML);
			DocOptions.SetSource(Source.Doc);
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in RTF format. This is a dependency property.")]
		public DXRichEditRtfDocumentImporterOptions RtfOptions {
			get { return (DXRichEditRtfDocumentImporterOptions)GetValue(RtfOptionsProperty); }
			set { SetValue(RtfOptionsProperty, value); }
		}
		public static readonly DependencyProperty PlainTextOptionsProperty =
			DependencyProperty.Register("PlainTextOptions", typeof(DXRichEditPlainTextDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnPlainTextOptionsChanged((DXRichEditPlainTextDocumentImporterOptions)e.OldValue, (DXRichEditPlainTextDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnPlainTextOptionsCoerceValue((DXRichEditPlainTextDocumentImporterOptions)v)));
		/// <summary>
		/// Same invalidate-then-attach order as OnRtfOptionsChanged, using Source.PlainText.
		/// </summary>
		void OnPlainTextOptionsChanged(DXRichEditPlainTextDocumentImporterOptions oldValue, DXRichEditPlainTextDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.PlainText;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnPlainTextOptionsCoerceValue(DXRichEditPlainTextDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in plain text format. This is a dependency property.")]
		public DXRichEditPlainTextDocumentImporterOptions PlainTextOptions {
			get { return (DXRichEditPlainTextDocumentImporterOptions)GetValue(PlainTextOptionsProperty); }
			set { SetValue(PlainTextOptionsProperty, value); }
		}
		public static readonly DependencyProperty HtmlOptionsProperty =
			DependencyProperty.Register("HtmlOptions", typeof(DXRichEditHtmlDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnHtmlOptionsChanged((DXRichEditHtmlDocumentImporterOptions)e.OldValue, (DXRichEditHtmlDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnHtmlOptionsCoerceValue((DXRichEditHtmlDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.Html; an old value of null skips the invalidation.
		/// </summary>
		void OnHtmlOptionsChanged(DXRichEditHtmlDocumentImporterOptions oldValue, DXRichEditHtmlDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.Html;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnHtmlOptionsCoerceValue(DXRichEditHtmlDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in HTML format. This is a dependency property.")]
		public DXRichEditHtmlDocumentImporterOptions HtmlOptions {
			get { return (DXRichEditHtmlDocumentImporterOptions)GetValue(HtmlOptionsProperty); }
			set { SetValue(HtmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty MhtOptionsProperty =
			DependencyProperty.Register("MhtOptions", typeof(DXRichEditMhtDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnMhtOptionsChanged((DXRichEditMhtDocumentImporterOptions)e.OldValue, (DXRichEditMhtDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnMhtOptionsCoerceValue((DXRichEditMhtDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.Mht.
		/// </summary>
		void OnMhtOptionsChanged(DXRichEditMhtDocumentImporterOptions oldValue, DXRichEditMhtDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.Mht;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnMhtOptionsCoerceValue(DXRichEditMhtDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in Mht (Web Archive) format. This is a dependency property.")]
		public DXRichEditMhtDocumentImporterOptions MhtOptions {
			get { return (DXRichEditMhtDocumentImporterOptions)GetValue(MhtOptionsProperty); }
			set { SetValue(MhtOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenXmlOptionsProperty =
			DependencyProperty.Register("OpenXmlOptions", typeof(DXRichEditOpenXmlDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnOpenXmlOptionsChanged((DXRichEditOpenXmlDocumentImporterOptions)e.OldValue, (DXRichEditOpenXmlDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnOpenXmlOptionsCoerceValue((DXRichEditOpenXmlDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.OpenXml.
		/// </summary>
		void OnOpenXmlOptionsChanged(DXRichEditOpenXmlDocumentImporterOptions oldValue, DXRichEditOpenXmlDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.OpenXml;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnOpenXmlOptionsCoerceValue(DXRichEditOpenXmlDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in OpenXml format (default MS Office 2007 format or .docx). This is a dependency property.")]
		public DXRichEditOpenXmlDocumentImporterOptions OpenXmlOptions {
			get { return (DXRichEditOpenXmlDocumentImporterOptions)GetValue(OpenXmlOptionsProperty); }
			set { SetValue(OpenXmlOptionsProperty, value); }
		}
		public static readonly DependencyProperty OpenDocumentOptionsProperty =
			DependencyProperty.Register("OpenDocumentOptions", typeof(DXRichEditOpenDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnOpenDocumentOptionsChanged((DXRichEditOpenDocumentImporterOptions)e.OldValue, (DXRichEditOpenDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnOpenDocumentOptionsCoerceValue((DXRichEditOpenDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.OpenDocument.
		/// </summary>
		void OnOpenDocumentOptionsChanged(DXRichEditOpenDocumentImporterOptions oldValue, DXRichEditOpenDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.OpenDocument;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnOpenDocumentOptionsCoerceValue(DXRichEditOpenDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in OpenDocument text (.odt) format. This is a dependency property.")]
		public DXRichEditOpenDocumentImporterOptions OpenDocumentOptions {
			get { return (DXRichEditOpenDocumentImporterOptions)GetValue(OpenDocumentOptionsProperty); }
			set { SetValue(OpenDocumentOptionsProperty, value); }
		}
		public static readonly DependencyProperty WordMLOptionsProperty =
			DependencyProperty.Register("WordMLOptions", typeof(DXRichEditWordMLDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnWordMLOptionsChanged((DXRichEditWordMLDocumentImporterOptions)e.OldValue, (DXRichEditWordMLDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnWordMLOptionsCoerceValue((DXRichEditWordMLDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.WordML.
		/// </summary>
		void OnWordMLOptionsChanged(DXRichEditWordMLDocumentImporterOptions oldValue, DXRichEditWordMLDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.WordML;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnWordMLOptionsCoerceValue(DXRichEditWordMLDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in WordML format.  This is a dependency property.")]
		public DXRichEditWordMLDocumentImporterOptions WordMLOptions {
			get { return (DXRichEditWordMLDocumentImporterOptions)GetValue(WordMLOptionsProperty); }
			set { SetValue(WordMLOptionsProperty, value); }
		}
		public static readonly DependencyProperty DocOptionsProperty =
			DependencyProperty.Register("DocOptions", typeof(DXRichEditDocDocumentImporterOptions), typeof(DXRichEditDocumentImportOptions), new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentImportOptions)d).OnDocOptionsChanged((DXRichEditDocDocumentImporterOptions)e.OldValue, (DXRichEditDocDocumentImporterOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentImportOptions)d).OnDocOptionsCoerceValue((DXRichEditDocDocumentImporterOptions)v)));
		/// <summary>
		/// Same sequence, using Source.Doc. The constructor assigns this property last, so it is
		/// the last child attached when Source is already present.
		/// </summary>
		void OnDocOptionsChanged(DXRichEditDocDocumentImporterOptions oldValue, DXRichEditDocDocumentImporterOptions newValue) {
			if(oldValue != null) oldValue.Invalidate();
			if(newValue != null && Source != null) {
				var source = Source.Doc;
				if(source != null) newValue.SetSource(source);
			}
		}
		object OnDocOptionsCoerceValue(DXRichEditDocDocumentImporterOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options specific for importing documents in Microsoft Word binary file format (MS Word 97 - 2003 .doc format). This is a dependency property.")]
		public DXRichEditDocDocumentImporterOptions DocOptions {
			get { return (DXRichEditDocDocumentImporterOptions)GetValue(DocOptionsProperty); }
			set { SetValue(DocOptionsProperty, value); }
		}
		#region IXtraSerializable overrides
		/// <summary>
		/// Writes this object's two scalar settings into Source. BeginUpdate and EndUpdate bracket
		/// both assignments so Source receives them as one batch. Child options are not copied
		/// here; each child syncs through the sub-object it received via SetSource.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.FallbackFormat = FallbackFormat;
			Source.EncryptionPassword = EncryptionPassword;
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the opposite direction to UpdateSourceProperties, copying FallbackFormat and
		/// EncryptionPassword from Source into the dependency properties through SetPropertyValue.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(FallbackFormatProperty, Source.FallbackFormat);
			SetPropertyValue(EncryptionPasswordProperty, Source.EncryptionPassword);
		}
		#endregion
		/// <summary>
		/// Base invalidation runs first, then each child in the order they are declared. As in
		/// OnSourceChanged, none of the eight children may be null here.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			RtfOptions.Invalidate();
			PlainTextOptions.Invalidate();
			HtmlOptions.Invalidate();
			MhtOptions.Invalidate();
			OpenXmlOptions.Invalidate();
			OpenDocumentOptions.Invalidate();
			WordMLOptions.Invalidate();
			DocOptions.Invalidate();
		}
		/// <summary>
		/// Turns any event it is attached to into this object's special-property notification; the
		/// sender and arguments are ignored.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable needs a fresh instance for cloning. Because the new instance goes through the
		/// constructor, it starts with its own eight child objects.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentImportOptions();
		}
	}
	#endregion
}
