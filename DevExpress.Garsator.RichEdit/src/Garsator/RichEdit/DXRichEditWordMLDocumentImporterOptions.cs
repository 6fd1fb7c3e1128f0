/*
 * Exposes WordML import settings as dependency properties bound to a WordMLDocumentImporterOptions
 * source: whether to ignore parse errors (default false) and a base URI (default empty). It also
 * holds a nested DXRichEditUpdateFieldOptions object. The two scalar settings follow the usual
 * coerce-into-Source pattern. The nested object is pointed at Source.UpdateField whenever it or
 * Source changes, and it is invalidated together with this object.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.IxriVik.Import;

namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditWordMLDocumentImporterOptions : DXRichEditOptionsBase<WordMLDocumentImporterOptions> {
		public static readonly DependencyProperty IgnoreParseErrorsProperty = DependencyProperty.Register("IgnoreParseErrors", typeof(bool),
			typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(false,
				(d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnIgnoreParseErrorsChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => {
				return ((DXRichEditWordMLDocumentImporterOptions)d).OnIgnoreParseErrorsCoerceValue((bool)v);
			}));
		public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(String.Empty,
				(d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => {
				return ((DXRichEditWordMLDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v);
			}));
		/// <summary>
		/// Registered with a null default, and the constructor supplies the instance. Its coerce
		/// callback returns the value unchanged, so assigning it never writes to Source.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldOptionsProperty = DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditWordMLDocumentImporterOptions),
			new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditWordMLDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
			(d, v) =>
				((DXRichEditWordMLDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		public DXRichEditWordMLDocumentImporterOptions()
			: base() {
			// Gives each instance its own nested options object instead of one shared through
			// metadata. SetCurrentValue sets it without changing the property's value source, and
			// it triggers OnUpdateFieldOptionsChanged.
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		private void OnIgnoreParseErrorsChanged(bool oldValue, bool newValue) {
		}
		private object OnIgnoreParseErrorsCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.IgnoreParseErrors = value))
				return Source.IgnoreParseErrors;
			return value;
		}
		[Description("Gets or sets whether to ignore invalid constructions while parsing a file in WordML format. This is a dependency property.")]
		public bool IgnoreParseErrors { get { return (bool)GetValue(IgnoreParseErrorsProperty); } set { SetValue(IgnoreParseErrorsProperty, value); } }
		private void OnSourceUriChanged(string oldValue, string newValue) {
		}
		private object OnSourceUriCoerceValue(string value) {
			if (UpdateSourceProperty(() => Source.SourceUri = value))
				return Source.SourceUri;
			return value;
		}
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri { get { return (string)GetValue(SourceUriProperty); } set { SetValue(SourceUriProperty, value); } }
		/// <summary>
		/// Invalidates the replaced options, then links the new ones to Source.UpdateField. If
		/// Source or its UpdateField is null at this point, the new options get no source here and
		/// wait for OnSourceChanged.
		/// </summary>
		private void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				var updateField = Source.UpdateField;
				if (updateField != null)
					newValue.SetSource(updateField);
			}
		}
		private object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[Description("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions {
			get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
			set { SetValue(UpdateFieldOptionsProperty, value); }
		}
		/// <summary>
		/// UpdateFieldOptions is not pushed here, because the nested object is tied to
		/// Source.UpdateField through its own SetSource link.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.IgnoreParseErrors = IgnoreParseErrors;
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		protected override void UpdateOwnProperties() {
			SetPropertyValue(IgnoreParseErrorsProperty, Source.IgnoreParseErrors);
			SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// After the base handling, this points the nested options at the new Source.UpdateField so
		/// both objects follow the same source.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.SetSource(Source.UpdateField);
		}
		/// <summary>
		/// Invalidation also reaches the nested options, which keeps the pair in the same state.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.Invalidate();
		}
		protected override System.Windows.Freezable CreateInstanceCore() {
			return new DXRichEditWordMLDocumentImporterOptions();
		}
	}
}
