/*
 * Wraps an RtfDocumentExporterCompatibilityOptions object, held as Source, in a WPF Freezable so
 * that its two settings can be bound as dependency properties. Each property's coerce callback
 * writes the incoming value into Source. When UpdateSourceProperty returns true, the callback
 * returns what Source then holds, so the dependency property mirrors Source.
 * UpdateSourceProperties copies both values to Source inside one BeginUpdate/EndUpdate bracket,
 * and UpdateOwnProperties copies them back in the other direction.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Bars;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export;
using DevExpress.Office.Utils;
namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditRtfDocumentExporterCompatibilityOptions : DXRichEditOptionsBase<RtfDocumentExporterCompatibilityOptions> {
		public DXRichEditRtfDocumentExporterCompatibilityOptions() { 
		}
		#region DuplicateObjectAsMetafile
		#region DuplicateObjectAsMetafile
		/// <summary>
		/// WPF runs the coerce callback before the changed callback on every set, so Source is
		/// already written during coercion and the changed handler has nothing left to do.
		/// </summary>
		public static readonly DependencyProperty DuplicateObjectAsMetafileProperty =
			DependencyProperty.Register("DuplicateObjectAsMetafile", typeof(bool), typeof(DXRichEditRtfDocumentExporterCompatibilityOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditRtfDocumentExporterCompatibilityOptions)d).OnDuplicateObjectAsMetafileChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterCompatibilityOptions)d).OnDuplicateObjectAsMetafileCoerceValue((bool)v)));
		void OnDuplicateObjectAsMetafileChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// If UpdateSourceProperty returns false, the incoming value is kept unchanged. Otherwise
		/// the value read back from Source becomes the effective value, so setting true stays true
		/// only if Source still reports true after the assignment.
		/// </summary>
		object OnDuplicateObjectAsMetafileCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.DuplicateObjectAsMetafile = value))
				return Source.DuplicateObjectAsMetafile;
			return value;
		}
		#endregion
		[Description("Gets or sets whether inline objects are saved in the RTF file both as an object and as metafile content. This is a dependency property.")]
		public bool DuplicateObjectAsMetafile {
			get { return (bool)GetValue(DuplicateObjectAsMetafileProperty); }
			set { SetValue(DuplicateObjectAsMetafileProperty, value); }
		}
		#endregion
		#region BackColorExportMode
		#region BackColorExportMode
		/// <summary>
		/// The default is the enum's zero value, default(RtfRunBackColorExportMode), and coercion
		/// pushes every later value into Source.
		/// </summary>
		public static readonly DependencyProperty BackColorExportModeProperty =
			DependencyProperty.Register("BackColorExportMode", typeof(RtfRunBackColorExportMode), typeof(DXRichEditRtfDocumentExporterCompatibilityOptions),
			new FrameworkPropertyMetadata(default(RtfRunBackColorExportMode), (d, e) => ((DXRichEditRtfDocumentExporterCompatibilityOptions)d).OnBackColorExportModeChanged((RtfRunBackColorExportMode)e.OldValue, (RtfRunBackColorExportMode)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentExporterCompatibilityOptions)d).OnBackColorExportModeCoerceValue((RtfRunBackColorExportMode)v)));
		void OnBackColorExportModeChanged(RtfRunBackColorExportMode oldValue, RtfRunBackColorExportMode newValue) {
		}
		object OnBackColorExportModeCoerceValue(RtfRunBackColorExportMode value) {
			if(UpdateSourceProperty(() => Source.BackColorExportMode = value))
				return Source.BackColorExportMode;
			return value;
		}
		#endregion
		[Description("Gets or sets tags which represents the BackColor attribute in a resulting RTF document. This is a dependency property.")]
		public RtfRunBackColorExportMode BackColorExportMode {
			get { return (RtfRunBackColorExportMode)GetValue(BackColorExportModeProperty); }
			set { SetValue(BackColorExportModeProperty, value); }
		}
		#endregion
		/// <summary>
		/// Both writes sit between BeginUpdate and EndUpdate, so Source receives them as one batch
		/// rather than as two separate changes.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.DuplicateObjectAsMetafile = DuplicateObjectAsMetafile;
			Source.BackColorExportMode = BackColorExportMode;
			Source.EndUpdate();
		}
		/// <summary>
		/// This is the reverse direction: the values currently in Source overwrite both dependency
		/// properties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			this.SetPropertyValue(DuplicateObjectAsMetafileProperty, Source.DuplicateObjectAsMetafile);
			this.SetPropertyValue(BackColorExportModeProperty, Source.BackColorExportMode);
		}
		/// <summary>
		/// Freezable calls this to create the blank instance it fills when making copies such as
		/// Clone, so it must return this exact type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRtfDocumentExporterCompatibilityOptions();
		}
	}
}
