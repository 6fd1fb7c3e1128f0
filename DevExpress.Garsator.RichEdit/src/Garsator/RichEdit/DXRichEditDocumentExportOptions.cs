/*
 * Groups eight per-format exporter option wrappers under one freezable WPF object that mirrors a
 * RichEditDocumentExportOptions instance. The constructor installs a new wrapper for each format.
 * Each wrapper property has a change callback that invalidates the wrapper it replaces and links
 * the new one to the matching sub-object of Source. When Source itself changes, OnSourceChanged
 * re-links all eight, and Invalidate passes from this object to each of them. The class keeps no
 * scalar settings of its own, so both property-copying overrides do nothing, and all real values
 * live in the wrappers.
 */
using System.Windows;
using DevExpress.Garsator;
using DevExpress.Garsator.RichEdit;
using DevExpress.IxriVik.Export;
namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditDocumentExportOptions : DXRichEditOptionsBase<RichEditDocumentExportOptions> {
		/// <summary>
		/// All eight metadata defaults are null, so each instance creates its own wrappers here
		/// instead of sharing default objects. The first change callback for each wrapper sees a
		/// null old value and links it only if a Source already exists.
		/// </summary>
		public DXRichEditDocumentExportOptions() {
			SetCurrentValue(RtfOptionsProperty, new DXRichEditRtfDocumentExporterOptions());
			SetCurrentValue(PlainTextOptionsProperty, new DXRichEditPlainTextDocumentExporterOptions());
			SetCurrentValue(HtmlOptionsProperty, new DXRichEditHtmlDocumentExporterOptions());
			SetCurrentValue(MhtOptionsProperty, new DXRichEditMhtDocumentExporterOptions());
			SetCurrentValue(OpenXmlOptionsProperty, new DXRichEditOpenXmlDocumentExporterOptions());
			SetCurrentValue(OpenDocumentOptionsProperty, new DXRichEditOpenDocumentExporterOptions());
			SetCurrentValue(WordMLOptionsProperty, new DXRichEditWordMLDocumentExporterOptions());
			SetCurrentValue(DocOptionsProperty, new DXRichEditDocDocumentExporterOptions());
		}
		/// <summary>
		/// Null default. The lambdas cast the dependency object back to this type and forward the
		/// typed old and new values to instance handlers. The other seven registrations follow the
		/// same shape.
		/// </summary>
		public static readonly DependencyProperty RtfOptionsProperty = DependencyProperty.Register("RtfOptions", typeof(DXRichEditRtfDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null,
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsChanged((DXRichEditRtfDocumentExporterOptions)e.OldValue, (DXRichEditRtfDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnRtfOptionsCoerceValue((DXRichEditRtfDocumentExporterOptions)v)));
		/// <summary>
		/// Invalidates the replaced wrapper, then attaches the new one to Source.Rtf. If Source or
		/// Source.Rtf is null, the new wrapper stays unlinked until the next OnSourceChanged
		/// supplies a Source.
		/// </summary>
		void OnRtfOptionsChanged(DXRichEditRtfDocumentExporterOptions oldValue, DXRichEditRtfDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				RtfDocumentExporterOptions owner = Source.Rtf;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		/// <summary>
		/// No coercion: any value, null included, is stored as given.
		/// </summary>
		object OnRtfOptionsCoerceValue(DXRichEditRtfDocumentExporterOptions value) {
			return value;
		}
		/// <summary>
		/// The getter casts the stored value, so a null assignment reads back as null rather than
		/// as a default wrapper.
		/// </summary>
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsRtfOptions")]
		public DXRichEditRtfDocumentExporterOptions RtfOptions { get { return (DXRichEditRtfDocumentExporterOptions)GetValue(RtfOptionsProperty); } set { SetValue(RtfOptionsProperty, value); } }		
		public static readonly DependencyProperty PlainTextOptionsProperty = DependencyProperty.Register("PlainTextOptions", typeof(DXRichEditPlainTextDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null,
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsChanged((DXRichEditPlainTextDocumentExporterOptions)e.OldValue, (DXRichEditPlainTextDocumentExporterOptions)e.NewValue),
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnPlainTextOptionsCoerceValue((DXRichEditPlainTextDocumentExporterOptions)v)));
		/// <summary>
		/// Follows the same swap as RtfOptions, targeting Source.PlainText.
		/// </summary>
		void OnPlainTextOptionsChanged(DXRichEditPlainTextDocumentExporterOptions oldValue, DXRichEditPlainTextDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				PlainTextDocumentExporterOptions owner = Source.PlainText;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnPlainTextOptionsCoerceValue(DXRichEditPlainTextDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsPlainTextOptions")]
		public DXRichEditPlainTextDocumentExporterOptions PlainTextOptions { get { return (DXRichEditPlainTextDocumentExporterOptions)GetValue(PlainTextOptionsProperty); } set { SetValue(PlainTextOptionsProperty, value); } }		
		public static readonly DependencyProperty HtmlOptionsProperty = DependencyProperty.Register("HtmlOptions", typeof(DXRichEditHtmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsChanged((DXRichEditHtmlDocumentExporterOptions)e.OldValue, (DXRichEditHtmlDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnHtmlOptionsCoerceValue((DXRichEditHtmlDocumentExporterOptions)v)));
		/// <summary>
		/// Invalidates the old HTML wrapper and links the new one to Source.Html when both Source
		/// and that sub-object exist.
		/// </summary>
		void OnHtmlOptionsChanged(DXRichEditHtmlDocumentExporterOptions oldValue, DXRichEditHtmlDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				HtmlDocumentExporterOptions owner = Source.Html;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnHtmlOptionsCoerceValue(DXRichEditHtmlDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsHtmlOptions")]
		public DXRichEditHtmlDocumentExporterOptions HtmlOptions { get { return (DXRichEditHtmlDocumentExporterOptions)GetValue(HtmlOptionsProperty); } set { SetValue(HtmlOptionsProperty, value); } }				
		public static readonly DependencyProperty MhtOptionsProperty = DependencyProperty.Register("MhtOptions", typeof(DXRichEditMhtDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsChanged((DXRichEditMhtDocumentExporterOptions)e.OldValue, (DXRichEditMhtDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnMhtOptionsCoerceValue((DXRichEditMhtDocumentExporterOptions)v)));
		/// <summary>
		/// Links to Source.Mht under the same null guards on Source and its Mht sub-object.
		/// </summary>
		void OnMhtOptionsChanged(DXRichEditMhtDocumentExporterOptions oldValue, DXRichEditMhtDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				MhtDocumentExporterOptions owner = Source.Mht;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnMhtOptionsCoerceValue(DXRichEditMhtDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsMhtOptions")]
		public DXRichEditMhtDocumentExporterOptions MhtOptions { get { return (DXRichEditMhtDocumentExporterOptions)GetValue(MhtOptionsProperty); } set { SetValue(MhtOptionsProperty, value); } }		
		public static readonly DependencyProperty OpenXmlOptionsProperty = DependencyProperty.Register("OpenXmlOptions", typeof(DXRichEditOpenXmlDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsChanged((DXRichEditOpenXmlDocumentExporterOptions)e.OldValue, (DXRichEditOpenXmlDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenXmlOptionsCoerceValue((DXRichEditOpenXmlDocumentExporterOptions)v)));
		/// <summary>
		/// The old OpenXml wrapper is invalidated even when the new value is null, which leaves the
		/// property with no linked wrapper.
		/// </summary>
		void OnOpenXmlOptionsChanged(DXRichEditOpenXmlDocumentExporterOptions oldValue, DXRichEditOpenXmlDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				OpenXmlDocumentExporterOptions owner = Source.OpenXml;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnOpenXmlOptionsCoerceValue(DXRichEditOpenXmlDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsOpenXmlOptions")]
		public DXRichEditOpenXmlDocumentExporterOptions OpenXmlOptions { get { return (DXRichEditOpenXmlDocumentExporterOptions)GetValue(OpenXmlOptionsProperty); } set { SetValue(OpenXmlOptionsProperty, value); } }
		public static readonly DependencyProperty OpenDocumentOptionsProperty = DependencyProperty.Register("OpenDocumentOptions", typeof(DXRichEditOpenDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsChanged((DXRichEditOpenDocumentExporterOptions)e.OldValue, (DXRichEditOpenDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnOpenDocumentOptionsCoerceValue((DXRichEditOpenDocumentExporterOptions)v)));
		/// <summary>
		/// Pairs the new wrapper with Source.OpenDocument. A replacement made before any Source
		/// exists is linked later by OnSourceChanged.
		/// </summary>
		void OnOpenDocumentOptionsChanged(DXRichEditOpenDocumentExporterOptions oldValue, DXRichEditOpenDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				OpenDocumentExporterOptions owner = Source.OpenDocument;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		/// <summary>
		/// Pass-through coercion, like every wrapper property in this class.
		/// </summary>
		object OnOpenDocumentOptionsCoerceValue(DXRichEditOpenDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsOpenDocumentOptions")]
		public DXRichEditOpenDocumentExporterOptions OpenDocumentOptions { get { return (DXRichEditOpenDocumentExporterOptions)GetValue(OpenDocumentOptionsProperty); } set { SetValue(OpenDocumentOptionsProperty, value); } }		
		public static readonly DependencyProperty WordMLOptionsProperty = DependencyProperty.Register("WordMLOptions", typeof(DXRichEditWordMLDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsChanged((DXRichEditWordMLDocumentExporterOptions)e.OldValue, (DXRichEditWordMLDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnWordMLOptionsCoerceValue((DXRichEditWordMLDocumentExporterOptions)v)));
		/// <summary>
		/// Links the WordML wrapper to Source.WordML and skips the link when either side is
		/// missing.
		/// </summary>
		void OnWordMLOptionsChanged(DXRichEditWordMLDocumentExporterOptions oldValue, DXRichEditWordMLDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				WordMLDocumentExporterOptions owner = Source.WordML;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnWordMLOptionsCoerceValue(DXRichEditWordMLDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsWordMLOptions")]
		public DXRichEditWordMLDocumentExporterOptions WordMLOptions { get { return (DXRichEditWordMLDocumentExporterOptions)GetValue(WordMLOptionsProperty); } set { SetValue(WordMLOptionsProperty, value); } }		
		public static readonly DependencyProperty DocOptionsProperty = DependencyProperty.Register("DocOptions", typeof(DXRichEditDocDocumentExporterOptions), typeof(DXRichEditDocumentExportOptions), new FrameworkPropertyMetadata(null, 
			(d, e) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsChanged((DXRichEditDocDocumentExporterOptions)e.OldValue, (DXRichEditDocDocumentExporterOptions)e.NewValue), 
			(d, v) => ((DXRichEditDocumentExportOptions)d).OnDocOptionsCoerceValue((DXRichEditDocDocumentExporterOptions)v)));
		/// <summary>
		/// Invalidates the old Doc exporter wrapper and links the new one to Source.Doc when both
		/// Source and Source.Doc exist.
		/// </summary>
		void OnDocOptionsChanged(DXRichEditDocDocumentExporterOptions oldValue, DXRichEditDocDocumentExporterOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				DocDocumentExporterOptions owner = Source.Doc;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		object OnDocOptionsCoerceValue(DXRichEditDocDocumentExporterOptions value) {
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocumentExportOptionsDocOptions")]
		public DXRichEditDocDocumentExporterOptions DocOptions { get { return (DXRichEditDocDocumentExporterOptions)GetValue(DocOptionsProperty); } set { SetValue(DocOptionsProperty, value); } }
		/// <summary>
		/// Both copy overrides are empty because every setting lives in the nested wrappers, each
		/// linked to its own sub-object of Source.
		/// </summary>
		protected override void UpdateSourceProperties() {}
		protected override void UpdateOwnProperties() { }
		/// <summary>
		/// After the base has handled the new Source, points each wrapper at its matching
		/// sub-object. Unlike the change callbacks, these calls have no null checks. They rely on
		/// all eight wrappers still being present and on Source being non-null when this runs.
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
		/// <summary>
		/// Runs the base invalidation, then invalidates each of the eight wrappers in turn, again
		/// assuming none has been set to null.
		/// </summary>
		internal protected override void Invalidate() {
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
		/// Freezable copies are created through this, so the new instance receives its own eight
		/// wrappers from the constructor before any values are copied in.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentExportOptions();
		}
	}
}
