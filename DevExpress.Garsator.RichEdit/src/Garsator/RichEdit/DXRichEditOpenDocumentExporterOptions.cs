/*
 * Wraps OpenDocumentExporterOptions as a WPF Freezable with two dependency properties,
 * ExportedDocumentProperties and TargetUri. Each coerce callback assigns the new value to Source,
 * viewed as DocumentExporterOptions, via UpdateSourceProperty. When that returns true, it stores
 * the value read back from Source; the change callbacks are empty. UpdateSourceProperties and
 * UpdateOwnProperties copy both values to and from Source.
 */
#pragma warning disable 1591

namespace DevExpress.Garsator.RichEdit {
	using DevExpress.Utils.Controls;
	using DevExpress.IxriVik.Export;
	using System.ComponentModel;
	using System.Windows;
	public class DXRichEditOpenDocumentExporterOptions : DXRichEditOptionsBase<OpenDocumentExporterOptions> {
		public DXRichEditOpenDocumentExporterOptions() {
		}
		/// <summary>
		/// Defaults to DocumentPropertyNames.All. Since defaults skip coercion, Source receives
		/// this value only through UpdateSourceProperties.
		/// </summary>
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty = 
			DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditOpenDocumentExporterOptions), 
			new FrameworkPropertyMetadata(DocumentPropertyNames.All, (d, e) => ((DXRichEditOpenDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
			(d, v) => ((DXRichEditOpenDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			return UpdateSourceProperty(() => ((DocumentExporterOptions)Source).ExportedDocumentProperties = value) ? ((DocumentExporterOptions)Source).ExportedDocumentProperties : value;
		}
		[DescriptionAttribute("Gets or sets the document properties being exported.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
			set { SetValue(ExportedDocumentPropertiesProperty, value); }
		}
		public static readonly DependencyProperty TargetUriProperty = 
			DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditOpenDocumentExporterOptions), 
			new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditOpenDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditOpenDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		/// <summary>
		/// With a true result from UpdateSourceProperty, the stored string is whatever
		/// Source.TargetUri returns after the assignment. With false, it is the requested string,
		/// null included, as no null check happens here.
		/// </summary>
		object OnTargetUriCoerceValue(string value) {
			return UpdateSourceProperty(() => ((DocumentExporterOptions)Source).TargetUri = value) ? ((DocumentExporterOptions)Source).TargetUri : value;
		}
		[DescriptionAttribute("Gets or sets the URI of the document being exported.")]
		public string TargetUri {
			get { return (string)GetValue(TargetUriProperty); }
			set { SetValue(TargetUriProperty, value); }
		}
		protected override void UpdateSourceProperties() {
			// The two assignments sit between BeginUpdate and EndUpdate so Source sees them as one
			// batch.
			Source.BeginUpdate();
			Source.ExportedDocumentProperties = ExportedDocumentProperties;
			Source.TargetUri = TargetUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
			SetPropertyValue(TargetUriProperty, Source.TargetUri);
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditOpenDocumentExporterOptions();
		}
	}
}

#pragma warning restore 1591
