/*
 * Exposes RtfDocumentImporterOptions as bindable WPF dependency properties and ties a nested
 * DXRichEditUpdateFieldOptions child to Source.UpdateField. The two scalar properties write into
 * Source from their coerce callbacks. UpdateSourceProperties and UpdateOwnProperties copy them in
 * bulk in each direction. The child is linked by reference: it is re-pointed when a new child is
 * assigned or when Source changes, and it is invalidated along with this object. Every path that
 * touches the child checks it for null first, so a null child is tolerated.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Garsator.Bars;
using System.Windows.Threading;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Import;
using DevExpress.Office.Utils;
namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditRtfDocumentImporterOptions : DXRichEditOptionsBase<RtfDocumentImporterOptions> {
		/// <summary>
		/// SetCurrentValue gives each instance its own child while still letting a binding or an
		/// explicit set replace it; a default object in the metadata would be shared across
		/// instances.
		/// </summary>
		public DXRichEditRtfDocumentImporterOptions() {
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		#region IgnoreDeletedText
		#region IgnoreDeletedText
		/// <summary>
		/// The default is false, and the coerce callback pushes each value into
		/// Source.IgnoreDeletedText.
		/// </summary>
		public static readonly DependencyProperty IgnoreDeletedTextProperty =
			DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditRtfDocumentImporterOptions),
			new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditRtfDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
		void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// When UpdateSourceProperty returns true, the value Source holds after assignment becomes
		/// the effective value; otherwise the incoming value is kept.
		/// </summary>
		object OnIgnoreDeletedTextCoerceValue(bool value) {
			if(UpdateSourceProperty(() => Source.IgnoreDeletedText = value))
				return Source.IgnoreDeletedText;
			return value;
		}
		#endregion
		/// <summary>
		/// Browsable(false) hides the property from property grids and EditorBrowsable(Never) hides
		/// it from code completion, yet it can still be set and bound.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature when loading a DOC document. This is a dependency property.")]
		public bool IgnoreDeletedText {
			get { return (bool)GetValue(IgnoreDeletedTextProperty); }
			set { SetValue(IgnoreDeletedTextProperty, value); }
		}
		#endregion
		#region SourceUri
		#region SourceUri
		/// <summary>
		/// The default is string.Empty, and each value is pushed into Source.SourceUri during
		/// coercion.
		/// </summary>
		public static readonly DependencyProperty SourceUriProperty =
			DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditRtfDocumentImporterOptions),
			new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditRtfDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.SourceUri = value))
				return Source.SourceUri;
			return value;
		}
		#endregion
		[Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
		public string SourceUri {
			get { return (string)GetValue(SourceUriProperty); }
			set { SetValue(SourceUriProperty, value); }
		}
		#endregion
		#region UpdateFieldOptions
		#region UpdateFieldOptions
		/// <summary>
		/// The default is null, and the constructor supplies the real child instance.
		/// </summary>
		public static readonly DependencyProperty UpdateFieldOptionsProperty =
			DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditRtfDocumentImporterOptions),
			new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditRtfDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
			(d, v) => ((DXRichEditRtfDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		/// <summary>
		/// The old child is invalidated before being dropped. The new child is bound only when
		/// Source and its UpdateField are both non-null; otherwise OnSourceChanged binds it later.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if(oldValue != null)
				oldValue.Invalidate();
			if(newValue != null && Source != null) {
				UpdateFieldOptions updateField = this.Source.UpdateField;
				if(updateField != null)
					newValue.SetSource(updateField);
			}
		}
		/// <summary>
		/// Any instance, including null, is accepted; the other members check for null before using
		/// the child.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		#endregion
		[Description("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions {
			get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
			set { SetValue(UpdateFieldOptionsProperty, value); }
		}
		#endregion
		/// <summary>
		/// Only the two scalar values are pushed. Field-update settings are reached through the
		/// child's link to Source.UpdateField and are not copied here.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.IgnoreDeletedText = IgnoreDeletedText;
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// This is the reverse of UpdateSourceProperties: Source values overwrite both dependency
		/// properties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			this.SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
			this.SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// After the base class switches Source, the child is re-pointed to the new UpdateField,
		/// when UpdateFieldOptions is not null.
		/// </summary>
		protected override void OnSourceChanged() {
			// The base class runs first, so Source already refers to the new object when
			// UpdateField is read.
			base.OnSourceChanged();
			if(UpdateFieldOptions != null)
				UpdateFieldOptions.SetSource(Source.UpdateField);
		}
		/// <summary>
		/// Invalidation cascades to the child after the base class runs, and is skipped when no
		/// child is set.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			if(UpdateFieldOptions != null)
				UpdateFieldOptions.Invalidate();
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable calls this to create the blank instance it fills when copying, so it must
		/// return this exact type.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditRtfDocumentImporterOptions();
		}
	}
}
