/*
 * Exposes two WordML export settings as dependency properties bound to a
 * WordMLDocumentExporterOptions source: which document properties to export (default All) and the
 * target URI (default empty string). Each coerce callback writes the new value into Source and,
 * when UpdateSourceProperty reports true, stores what Source then holds; the change callbacks are
 * empty. UpdateSourceProperties pushes both values inside a BeginUpdate/EndUpdate pair, and
 * UpdateOwnProperties reads them back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.IxriVik.Export;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditWordMLDocumentExporterOptions : DXRichEditOptionsBase<WordMLDocumentExporterOptions> {
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditWordMLDocumentExporterOptions),
			new FrameworkPropertyMetadata(DocumentPropertyNames.All,
				(d, e) => ((DXRichEditWordMLDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
			(d, v) => {
				return ((DXRichEditWordMLDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v);
			}));
		public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditWordMLDocumentExporterOptions),
			new FrameworkPropertyMetadata(String.Empty,
				(d, e) => ((DXRichEditWordMLDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => {
				return ((DXRichEditWordMLDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v);
			}));
		public DXRichEditWordMLDocumentExporterOptions()
			: base() {
		}
		private void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		/// <summary>
		/// If Source holds a different set of flags after the assignment, that set becomes the
		/// property's value instead of the requested one.
		/// </summary>
		private object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if (UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
				return Source.ExportedDocumentProperties;
			return value;
		}
		[Description("Gets or sets the document properties being exported. This is a dependency property.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
			set { SetValue(ExportedDocumentPropertiesProperty, value); }
		}
		private void OnTargetUriChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// The string goes to Source.TargetUri as given, with no trimming or checking here. When
		/// the write is reported as done, Source.TargetUri decides what is stored.
		/// </summary>
		private object OnTargetUriCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.TargetUri = value))
				return Source.TargetUri;
			return value;
		}
		[Description("Gets or sets the URI of the document being exported. This is a dependency property.")]
		public string TargetUri {
			get { return (string)GetValue(TargetUriProperty); }
			set { SetValue(TargetUriProperty, value); }
		}
		/// <summary>
		/// Both settings reach Source inside a single BeginUpdate/EndUpdate pair.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.ExportedDocumentProperties = ExportedDocumentProperties;
			Source.TargetUri = TargetUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, Source.TargetUri);
		}
		/// <summary>
		/// Freezable uses this to create the instance that a clone is copied into.
		/// </summary>
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditWordMLDocumentExporterOptions();
		}
	}
}
