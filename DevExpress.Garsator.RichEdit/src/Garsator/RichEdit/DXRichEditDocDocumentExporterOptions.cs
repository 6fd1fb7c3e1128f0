/*
 * Exposes DOC export settings as WPF dependency properties and holds a nested
 * DXRichEditDocDocumentExporterCompatibilityOptions object that follows Source.Compatibility. The
 * two scalar properties stay in sync with Source through a coerce-time round trip: the value is
 * written through UpdateSourceProperty and, on success, read back. The nested object is not
 * copied. It is attached with SetSource whenever Source or the nested object itself changes. It is
 * invalidated together with this object, and an outgoing instance is invalidated when it is
 * replaced.
 */
using DevExpress.Utils.Controls;
using DevExpress.IxriVik.Export;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditDocDocumentExporterOptions : DXRichEditOptionsBase<DocDocumentExporterOptions> {
		/// <summary>
		/// Gives each instance its own compatibility object, since the registered default is null.
		/// SetCurrentValue changes the effective value without setting a local value, so a style or
		/// binding can still supply another object.
		/// </summary>
		public DXRichEditDocDocumentExporterOptions() {
			SetCurrentValue(CompatibilityOptionsProperty, new DXRichEditDocDocumentExporterCompatibilityOptions());
		}
		void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
		}
		/// <summary>
		/// If UpdateSourceProperty returns true, the stored flags are
		/// Source.ExportedDocumentProperties read back; otherwise the requested value stays.
		/// </summary>
		object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
			if (UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
				return Source.ExportedDocumentProperties;
			return value;
		}
		#region ExportedDocumentProperties
		/// <summary>
		/// Defaults to DocumentPropertyNames.All.
		/// </summary>
		public static readonly DependencyProperty ExportedDocumentPropertiesProperty =
			DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditDocDocumentExporterOptions),
			new FrameworkPropertyMetadata(DocumentPropertyNames.All, (d, e) => {
				((DXRichEditDocDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDocDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v);
			}));
		[DescriptionAttribute("Gets or sets the document properties being exported.")]
		public DocumentPropertyNames ExportedDocumentProperties {
			get { return (DocumentPropertyNames)GetValue(DXRichEditDocDocumentExporterOptions.ExportedDocumentPropertiesProperty); }
			set { SetValue(DXRichEditDocDocumentExporterOptions.ExportedDocumentPropertiesProperty, value); }
		}
		#endregion
		void OnTargetUriChanged(string oldValue, string newValue) {
		}
		object OnTargetUriCoerceValue(string value) {
			// Same round trip for the target URI string, which goes to Source exactly as given.
			if (UpdateSourceProperty(() => Source.TargetUri = value))
				return Source.TargetUri;
			return value;
		}
		#region TargetUri
		public static readonly DependencyProperty TargetUriProperty =
			DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditDocDocumentExporterOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => {
				((DXRichEditDocDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDocDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v);
			}));
		[DescriptionAttribute("Gets or sets the URI of the document being exported.")]
		public string TargetUri {
			get { return (string)GetValue(DXRichEditDocDocumentExporterOptions.TargetUriProperty); }
			set { SetValue(DXRichEditDocDocumentExporterOptions.TargetUriProperty, value); }
		}
		#endregion
		/// <summary>
		/// Invalidates the outgoing nested object first. The incoming one is attached to
		/// Source.Compatibility only when it, Source and Source.Compatibility are all non-null;
		/// otherwise attachment waits for OnSourceChanged.
		/// </summary>
		void OnCompatibilityOptionsChanged(DXRichEditDocDocumentExporterCompatibilityOptions oldValue, DXRichEditDocDocumentExporterCompatibilityOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null && Source.Compatibility != null)
				newValue.SetSource(Source.Compatibility);
		}
		/// <summary>
		/// Accepts the value unchanged: the nested object is linked through SetSource rather than
		/// copied into Source, so no round trip applies.
		/// </summary>
		object OnCompatibilityOptionsCoerceValue(DXRichEditDocDocumentExporterCompatibilityOptions value) {
			return value;
		}
		#region CompatibilityOptions
		public static readonly DependencyProperty CompatibilityOptionsProperty =
			DependencyProperty.Register("CompatibilityOptions", typeof(DXRichEditDocDocumentExporterCompatibilityOptions), typeof(DXRichEditDocDocumentExporterOptions),
			new FrameworkPropertyMetadata(null, (d, e) => {
				((DXRichEditDocDocumentExporterOptions)d).OnCompatibilityOptionsChanged((DXRichEditDocDocumentExporterCompatibilityOptions)e.OldValue, (DXRichEditDocDocumentExporterCompatibilityOptions)e.NewValue);
			}, (d, v) => {
				return ((DXRichEditDocDocumentExporterOptions)d).OnCompatibilityOptionsCoerceValue((DXRichEditDocDocumentExporterCompatibilityOptions)v);
			}));
		[DescriptionAttribute("Provides access to options affecting the compatibility of exported files. This is a dependency property.")]
		public DXRichEditDocDocumentExporterCompatibilityOptions CompatibilityOptions {
			get { return (DXRichEditDocDocumentExporterCompatibilityOptions)GetValue(CompatibilityOptionsProperty); }
			set { SetValue(CompatibilityOptionsProperty, value); }
		}
		#endregion
		/// <summary>
		/// Only the two scalar values are pushed; compatibility settings reach Source through the
		/// nested object's own link.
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
		/// After the base handling, rebinds the nested object to the new Source.Compatibility.
		/// CompatibilityOptions is dereferenced without a null check, so this relies on the object
		/// created in the constructor still being in place.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			CompatibilityOptions.SetSource(Source.Compatibility);
		}
		/// <summary>
		/// Passes invalidation on to the nested options after the base class invalidates this
		/// object; it has the same non-null requirement as OnSourceChanged.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			CompatibilityOptions.Invalidate();
		}
		/// <summary>
		/// Returns a new instance of this concrete type for Freezable cloning; its constructor runs
		/// again, so the instance starts with a fresh compatibility object.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocDocumentExporterOptions();
		}
	}
}
