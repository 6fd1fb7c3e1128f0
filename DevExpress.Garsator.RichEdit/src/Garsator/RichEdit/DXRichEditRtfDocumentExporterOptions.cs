/*
 * Exposes RtfDocumentExporterOptions as bindable WPF dependency properties and keeps a nested
 * compatibility-options object tied to Source.Compatibility. The six scalar properties push into
 * Source from their coerce callbacks. UpdateSourceProperties also pushes them in bulk, and
 * UpdateOwnProperties pulls them back. The nested CompatibilityOptions is not copied value by
 * value: its own Source is re-pointed whenever a new child is assigned or this object's Source
 * changes, and invalidation cascades down to it. The constructor creates that child, and
 * OnSourceChanged and Invalidate rely on it being present.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.Garsator.Bars;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export;
using DevExpress.IxriVik.Export.Rtf;
using DevExpress.Office.Utils;
namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditRtfDocumentExporterOptions : DXRichEditOptionsBase<RtfDocumentExporterOptions> {
		/// <summary>
		/// SetCurrentValue gives each instance its own child without fixing a local value, so a
		/// binding or an explicit set can still replace it. A default object placed in the metadata
		/// would instead be shared by every instance.
		/// </summary>
		public DXRichEditRtfDocumentExporterOptions() {
			SetCurrentValue(CompatibilityOptionsProperty, new DXRichEditRtfDocumentExporterCompatibilityOptions());
		}
		#region WrapContentInGroup
		#region WrapContentInGroup
		/// <summary>
		/// The default is false, and the coerce callback writes each new value into Source.
		/// </summary>
		public static readonly DependencyProperty WrapContentInGroupProperty =
			DependencyProperty.Register("WrapContentInGroup", typeof(bool), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnWrapContentInGroupChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnWrapContentInGroupCoerceValue((bool)v)));
		void OnWrapContentInGroupChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Like the other coerce callbacks, this returns the Source value after assignment when
		/// UpdateSourceProperty reports true, and the raw incoming value otherwise.
		/// </summary>
		object OnWrapContentInGroupCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.WrapContentInGroup = value))
				return Source.WrapContentInGroup;
			return value;
		}
		#endregion
		[Description("This member supports the internal infrastructure, and is not intended to be used directly from your code.")]
		public bool WrapContentInGroup {
			get { return (bool)GetValue(WrapContentInGroupProperty); }
			set { SetValue(WrapContentInGroupProperty, value); }
		}
		#endregion
		#region ExportTheme
		#region ExportTheme
		/// <summary>
		/// The default is true, unlike the other boolean here, so theme information is exported
		/// unless it is turned off.
		/// </summary>
		public static readonly DependencyProperty ExportThemeProperty =
			DependencyProperty.Register("ExportTheme", typeof(bool), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportThemeChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportThemeCoerceValue((bool)v)));
		void OnExportThemeChanged(bool oldValue, bool newValue) {
		}
		object OnExportThemeCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.ExportTheme = value))
				return Source.ExportTheme;
			return value;
		}
		#endregion
		[Description("Gets or sets whether to include the color theme information in the exported RTF file. This is a dependency property.")]
		public bool ExportTheme {
			get { return (bool)GetValue(ExportThemeProperty); }
			set { SetValue(ExportThemeProperty, value); }
		}
		#endregion
		#region ListExportFormat
		#region ListExportFormat
		/// <summary>
		/// The default is RtfNumberingListExportFormat.RtfFormat.
		/// </summary>
		public static readonly DependencyProperty ListExportFormatProperty =
			DependencyProperty.Register("ListExportFormat", typeof(RtfNumberingListExportFormat), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(RtfNumberingListExportFormat.RtfFormat, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnListExportFormatChanged((RtfNumberingListExportFormat)e.OldValue, (RtfNumberingListExportFormat)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnListExportFormatCoerceValue((RtfNumberingListExportFormat)v)));
		void OnListExportFormatChanged(RtfNumberingListExportFormat oldValue, RtfNumberingListExportFormat newValue) {
		}
		object OnListExportFormatCoerceValue(RtfNumberingListExportFormat value) {
			if(UpdateSourceProperty(() => Source.ListExportFormat = value))
				return Source.ListExportFormat;
			return value;
		}
		#endregion
		[Description("Gets or sets how the lists are represented in the exported RTF document. This is a dependency property.")]
		public RtfNumberingListExportFormat ListExportFormat {
			get { return (RtfNumberingListExportFormat)GetValue(ListExportFormatProperty); }
			set { SetValue(ListExportFormatProperty, value); }
		}
		#endregion
		#region ExportFinalParagraphMark
		#region ExportFinalParagraphMark
		/// <summary>
		/// The default is the enum's zero member, default(ExportFinalParagraphMark).
		/// </summary>
		public static readonly DependencyProperty ExportFinalParagraphMarkProperty =
			DependencyProperty.Register("ExportFinalParagraphMark", typeof(ExportFinalParagraphMark), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(default(ExportFinalParagraphMark), (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportFinalParagraphMarkChanged((ExportFinalParagraphMark)e.OldValue, (ExportFinalParagraphMark)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportFinalParagraphMarkCoerceValue((ExportFinalParagraphMark)v)));
		void OnExportFinalParagraphMarkChanged(ExportFinalParagraphMark oldValue, ExportFinalParagraphMark newValue) {
		}
		object OnExportFinalParagraphMarkCoerceValue(ExportFinalParagraphMark value) {
			if(UpdateSourceProperty(() => Source.ExportFinalParagraphMark = value))
				return Source.ExportFinalParagraphMark;
			return value;
		}
		#endregion
		[Description("Gets or sets whether to add a final paragraph mark (the \\par tag) to the exported content. This is a dependency property.")]
		public ExportFinalParagraphMark ExportFinalParagraphMark {
			get { return (ExportFinalParagraphMark)GetValue(ExportFinalParagraphMarkProperty); }
			set { SetValue(ExportFinalParagraphMarkProperty, value); }
		}
		#endregion
		#region ExportedDocumentProperties
		#region ExportedDocumentProperties
		/// <summary>
		/// Casting int.MaxValue sets every bit except the sign bit, so by default every
		/// DocumentPropertyNames flag defined in those bits is selected.
		/// </summary>
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty =
			DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata((DocumentPropertyNames)int.MaxValue, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if(UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
				return Source.ExportedDocumentProperties;
			return value;
		}
		#endregion
		[Description("Gets or sets the document properties being exported. This is a dependency property.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
			set { SetValue(ExportedDocumentPropertiesProperty, value); }
		}
		#endregion
		#region TargetUri
		#region TargetUri
		/// <summary>
		/// The default is string.Empty rather than null.
		/// </summary>
		public static readonly DependencyProperty TargetUriProperty =
			DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// For example, setting TargetUri to a path assigns it to Source.TargetUri, and the
		/// effective dependency value is whatever Source.TargetUri returns afterwards.
		/// </summary>
		object OnTargetUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.TargetUri = value))
				return Source.TargetUri;
			return value;
		}
		#endregion
		[Description("Gets or sets the URI of the document being exported. This is a dependency property.")]
		public string TargetUri {
			get { return (string)GetValue(TargetUriProperty); }
			set { SetValue(TargetUriProperty, value); }
		}
		#endregion
		#region CompatibilityOptions
		#region CompatibilityOptions
		/// <summary>
		/// The default is null, and the constructor supplies the real instance through
		/// SetCurrentValue.
		/// </summary>
		public static readonly DependencyProperty CompatibilityOptionsProperty =
			DependencyProperty.Register("CompatibilityOptions", typeof(DXRichEditRtfDocumentExporterCompatibilityOptions), typeof(DXRichEditRtfDocumentExporterOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditRtfDocumentExporterOptions)d).OnCompatibilityOptionsChanged((DXRichEditRtfDocumentExporterCompatibilityOptions)e.OldValue, (DXRichEditRtfDocumentExporterCompatibilityOptions)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterOptions)d).OnCompatibilityOptionsCoerceValue((DXRichEditRtfDocumentExporterCompatibilityOptions)v)));
		/// <summary>
		/// The old child is invalidated before being dropped. The new child is bound to
		/// Source.Compatibility only when both Source and Compatibility are non-null; otherwise it
		/// is bound later by OnSourceChanged.
		/// </summary>
		void OnCompatibilityOptionsChanged(DXRichEditRtfDocumentExporterCompatibilityOptions oldValue, DXRichEditRtfDocumentExporterCompatibilityOptions newValue) {
			if(oldValue!=null)
				oldValue.Invalidate();
			if(newValue != null && Source!=null) {
				RtfDocumentExporterCompatibilityOptions renderer = Source.Compatibility;
				if(renderer != null)
					newValue.SetSource(renderer);
			}
		}
		/// <summary>
		/// No coercion happens here: any instance, including null, is accepted as is, and nothing
		/// is written into Source because the child links to Source.Compatibility by reference in
		/// the changed callback.
		/// </summary>
		object OnCompatibilityOptionsCoerceValue(DXRichEditRtfDocumentExporterCompatibilityOptions value) {
			return value;
		}
		#endregion
		[Description("Provides access to options affecting the compatibility of exported files with different RTF editors. This is a dependency property.")]
		public DXRichEditRtfDocumentExporterCompatibilityOptions CompatibilityOptions {
			get { return (DXRichEditRtfDocumentExporterCompatibilityOptions)GetValue(CompatibilityOptionsProperty); }
			set { SetValue(CompatibilityOptionsProperty, value); }
		}
		#endregion
		/// <summary>
		/// Only the six scalar values are pushed here. Compatibility settings are not copied,
		/// because the child keeps its own link to Source.Compatibility.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.WrapContentInGroup = WrapContentInGroup;
			Source.ExportTheme = ExportTheme;
			Source.ListExportFormat = ListExportFormat;
			Source.ExportFinalParagraphMark = ExportFinalParagraphMark;
			Source.ExportedDocumentProperties = ExportedDocumentProperties;
			Source.TargetUri = TargetUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// This pulls the same six values from Source into the dependency properties, the reverse
		/// of UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			this.SetPropertyValue(WrapContentInGroupProperty, Source.WrapContentInGroup);
			this.SetPropertyValue(ExportThemeProperty, Source.ExportTheme);
			this.SetPropertyValue(ListExportFormatProperty, Source.ListExportFormat);
			this.SetPropertyValue(ExportFinalParagraphMarkProperty, Source.ExportFinalParagraphMark);
			this.SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
			this.SetPropertyValue(TargetUriProperty, Source.TargetUri);
		}
		/// <summary>
		/// Base handling runs first, so Source already refers to the new object when Compatibility
		/// is read. CompatibilityOptions is dereferenced without a check, so it must be non-null
		/// whenever Source changes.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			CompatibilityOptions.SetSource(Source.Compatibility);
		}
		/// <summary>
		/// Invalidation cascades from this object to its child, with the base class going first;
		/// the child is also used here without a null check.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			CompatibilityOptions.Invalidate();
		}
		/// <summary>
		/// Freezable uses this to create the blank instance it fills when copying, so it must
		/// return this exact type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRtfDocumentExporterOptions();
		}
	}
}
