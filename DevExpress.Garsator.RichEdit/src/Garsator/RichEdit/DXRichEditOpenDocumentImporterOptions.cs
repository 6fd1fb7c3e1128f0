/*
 * Wraps OpenDocumentImporterOptions as a WPF Freezable. SourceUri is mirrored into Source through
 * the same coerce-and-read-back pattern as the other option wrappers. UpdateFieldOptions holds a
 * nested wrapper that is linked to Source.UpdateField rather than copied. The nested wrapper is
 * relinked when either it or Source changes, and Invalidate cascades to it.
 */
#pragma warning disable 1591

namespace DevExpress.Garsator.RichEdit {
	using DevExpress.Utils.Controls;
	using DevExpress.IxriVik.Import;
	using System.ComponentModel;
	using System.Windows;
	public class DXRichEditOpenDocumentImporterOptions : DXRichEditOptionsBase<OpenDocumentImporterOptions> {
		public DXRichEditOpenDocumentImporterOptions() {
			// SetCurrentValue creates the nested wrapper and fires OnUpdateFieldOptionsChanged,
			// because the value differs from the null default. If Source is still null at this
			// point, linking waits for OnSourceChanged.
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		public static readonly DependencyProperty SourceUriProperty = 
			DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditOpenDocumentImporterOptions), 
			new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditOpenDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditOpenDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			return UpdateSourceProperty(() => ((DocumentImporterOptions)Source).SourceUri = value) ? ((DocumentImporterOptions)Source).SourceUri : value;
		}
		[DescriptionAttribute("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri {
			get { return (string)GetValue(SourceUriProperty); }
			set { SetValue(SourceUriProperty, value); }
		}
		public static readonly DependencyProperty UpdateFieldOptionsProperty = 
			DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditOpenDocumentImporterOptions), 
			new FrameworkPropertyMetadata((DXRichEditUpdateFieldOptions)null, (d, e) => ((DXRichEditOpenDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
			(d, v) => ((DXRichEditOpenDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		/// <summary>
		/// Detaches the replaced wrapper by invalidating it, then links the new one to
		/// Source.UpdateField. If Source or its UpdateField is null, the new wrapper stays
		/// unlinked, and assigning null only invalidates the old wrapper.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				UpdateFieldOptions sourceData = Source.UpdateField;
				if (sourceData != null)
					newValue.SetSource(sourceData);
			}
		}
		/// <summary>
		/// Returns the value untouched: unlike SourceUri, this property is never written into
		/// Source, only linked to it.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[DescriptionAttribute("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions {
			get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
			set { SetValue(UpdateFieldOptionsProperty, value); }
		}
		/// <summary>
		/// Only SourceUri is copied; UpdateFieldOptions is kept in step by linking, not by this
		/// copy.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// Re-links the nested wrapper to the new source's UpdateField after the base has updated
		/// Source, when UpdateFieldOptions is not null.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.SetSource(Source.UpdateField);
		}
		/// <summary>
		/// Calls the base first, then passes the invalidation on to the nested wrapper, if there is
		/// one.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.Invalidate();
		}
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditOpenDocumentImporterOptions();
		}
	}
}

#pragma warning restore 1591
