/*
 * Wraps a DocDocumentImporterOptions object as a freezable WPF options object, so its import
 * settings can be set through dependency properties and bindings. Each scalar setting has a coerce
 * callback that pushes the new value into Source and may swap it for what Source then holds.
 * UpdateSourceProperties copies all five scalar values into Source, and UpdateOwnProperties copies
 * them back the other way. The nested UpdateFieldOptions wrapper is not copied. It is linked to
 * Source.UpdateField whenever Source or the wrapper changes, and Invalidate passes on to it.
 */
using System;
using System.Windows;
using DevExpress.Garsator;
using DevExpress.Garsator.RichEdit;
using DevExpress.IxriVik.Import;
namespace DevExpress.Garsator.RichEdit {
	public class DXRichEditDocDocumentImporterOptions : DXRichEditOptionsBase<DocDocumentImporterOptions>  {
		public DXRichEditDocDocumentImporterOptions() {
			// The metadata default is null, so each instance gets its own nested wrapper here
			// instead of sharing one default object. The change callback then sees a null old
			// value, so there is nothing to invalidate.
			SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
		}
		/// <summary>
		/// Defaults to false. Both callbacks cast the dependency object back to this type and
		/// forward to the instance handlers below.
		/// </summary>
		static readonly public DependencyProperty IgnoreDeletedTextProperty = DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(false,
			(d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
		void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
		}
		/// <summary>
		/// Hands UpdateSourceProperty a lambda that assigns value to Source.IgnoreDeletedText. When
		/// that call reports true, the stored value becomes whatever Source now holds. For example,
		/// setting true stores Source.IgnoreDeletedText as read after the attempt, not the literal
		/// true. When it reports false, value is kept as requested.
		/// </summary>
		object OnIgnoreDeletedTextCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.IgnoreDeletedText = value))
				return Source.IgnoreDeletedText;
			return value;
		}
		/// <summary>
		/// Hidden from property grids and IntelliSense, though it still binds and syncs like the
		/// other settings.
		/// </summary>
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocDocumentImporterOptionsIgnoreDeletedText")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public bool IgnoreDeletedText { get { return (bool)GetValue(IgnoreDeletedTextProperty); } set { SetValue(IgnoreDeletedTextProperty, value); } }
		/// <summary>
		/// Defaults to true, as do the two Keep settings after it. Their coerce callbacks use the
		/// same push-then-read-back pattern as IgnoreDeletedText.
		/// </summary>
		static readonly public DependencyProperty KeepBookmarksForRemovedRangesProperty =
			DependencyProperty.Register("KeepBookmarksForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepBookmarksForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepBookmarksForRemovedRangesCoerceValue((bool)v)));
		void OnKeepBookmarksForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepBookmarksForRemovedRangesCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.KeepBookmarksForRemovedRanges = value))
				return Source.KeepBookmarksForRemovedRanges;
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocDocumentImporterOptionsKeepBookmarksForRemovedRanges")]
		public bool KeepBookmarksForRemovedRanges { get { return (bool)GetValue(KeepBookmarksForRemovedRangesProperty); } set { SetValue(KeepBookmarksForRemovedRangesProperty, value); } }
		static readonly public DependencyProperty KeepPermissionsForRemovedRangesProperty =
			DependencyProperty.Register("KeepPermissionsForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepPermissionsForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepPermissionsForRemovedRangesCoerceValue((bool)v)));
		void OnKeepPermissionsForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepPermissionsForRemovedRangesCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.KeepPermissionsForRemovedRanges = value))
				return Source.KeepPermissionsForRemovedRanges;
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocDocumentImporterOptionsKeepPermissionsForRemovedRanges")]
		public bool KeepPermissionsForRemovedRanges { get { return (bool)GetValue(KeepPermissionsForRemovedRangesProperty); } set { SetValue(KeepPermissionsForRemovedRangesProperty, value); } }
		static readonly public DependencyProperty KeepCommentsForRemovedRangesProperty =
			DependencyProperty.Register("KeepCommentsForRemovedRanges", typeof(bool), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(true,
			(d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepCommentsForRemovedRangesChanged((bool)e.OldValue, (bool)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnKeepCommentsForRemovedRangesCoerceValue((bool)v)));
		void OnKeepCommentsForRemovedRangesChanged(bool oldValue, bool newValue) {
		}
		object OnKeepCommentsForRemovedRangesCoerceValue(bool value) {
			if (UpdateSourceProperty(() => Source.KeepCommentsForRemovedRanges = value))
				return Source.KeepCommentsForRemovedRanges;
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocDocumentImporterOptionsKeepCommentsForRemovedRanges")]
		public bool KeepCommentsForRemovedRanges { get { return (bool)GetValue(KeepCommentsForRemovedRangesProperty); } set { SetValue(KeepCommentsForRemovedRangesProperty, value); } }
		/// <summary>
		/// Defaults to string.Empty rather than null. It is pushed to Source.SourceUri through the
		/// same coerce pattern.
		/// </summary>
		static readonly public DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(string.Empty,
			(d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
			(d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
		void OnSourceUriChanged(string oldValue, string newValue) {
		}
		object OnSourceUriCoerceValue(string value) {
			if(UpdateSourceProperty(() => Source.SourceUri = value))
				return Source.SourceUri;
			return value;
		}
		[DevExpressGarsatorRichEditLocalizedDescription("DXRichEditDocDocumentImporterOptionsSourceUri")]
		public string SourceUri { get { return (string)GetValue(SourceUriProperty); } set { SetValue(SourceUriProperty, value); } }
		public static readonly DependencyProperty UpdateFieldOptionsProperty =
			DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditDocDocumentImporterOptions), new FrameworkPropertyMetadata(null, (d, e) => ((DXRichEditDocDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue), (d, v) => ((DXRichEditDocDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
		/// <summary>
		/// Invalidates the wrapper being replaced first. The new one is linked to
		/// Source.UpdateField only when both a Source and that sub-object exist, so a wrapper
		/// assigned earlier waits for OnSourceChanged.
		/// </summary>
		void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
			if (oldValue != null)
				oldValue.Invalidate();
			if (newValue != null && Source != null) {
				DevExpress.IxriVik.Import.UpdateFieldOptions owner = Source.UpdateField;
				if(owner != null)
					newValue.SetSource(owner);
			}
		}
		/// <summary>
		/// No coercion: any value, including null, is stored as given.
		/// </summary>
		object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
			return value;
		}
		[DevExpressGarsatorCoreLocalizedDescription("DataControlUpdateFieldOptions")]
		public DXRichEditUpdateFieldOptions UpdateFieldOptions { get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); } set { SetValue(UpdateFieldOptionsProperty, value); } }
		/// <summary>
		/// Copies the five scalar settings into Source inside a BeginUpdate/EndUpdate pair.
		/// UpdateFieldOptions is left out because it is linked by reference instead.
		/// </summary>
		protected override void UpdateSourceProperties() {
			Source.BeginUpdate();
			Source.IgnoreDeletedText = IgnoreDeletedText;
			Source.KeepBookmarksForRemovedRanges = KeepBookmarksForRemovedRanges;
			Source.KeepPermissionsForRemovedRanges = KeepPermissionsForRemovedRanges;
			Source.KeepCommentsForRemovedRanges = KeepCommentsForRemovedRanges;
			Source.SourceUri = SourceUri;
			Source.EndUpdate();
		}
		/// <summary>
		/// Runs the opposite way to UpdateSourceProperties: it reads the same five values from
		/// Source into the dependency properties through SetPropertyValue.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
			SetPropertyValue(KeepBookmarksForRemovedRangesProperty, Source.KeepBookmarksForRemovedRanges);
			SetPropertyValue(KeepPermissionsForRemovedRangesProperty, Source.KeepPermissionsForRemovedRanges);
			SetPropertyValue(KeepCommentsForRemovedRangesProperty, Source.KeepCommentsForRemovedRanges);
			SetPropertyValue(SourceUriProperty, Source.SourceUri);
		}
		/// <summary>
		/// After the base has handled the new Source, points the nested wrapper at the new
		/// Source.UpdateField. The null check covers a caller having set UpdateFieldOptions to
		/// null.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.SetSource(Source.UpdateField);
		}
		/// <summary>
		/// Invalidates this object through the base first, then the nested wrapper if there is one.
		/// </summary>
		internal protected override void Invalidate() {
			base.Invalidate();
			if (UpdateFieldOptions != null)
				UpdateFieldOptions.Invalidate();
		}
		/// <summary>
		/// Matches the EventHandler signature and forwards each event to
		/// RaiseSpecialPropertyChanged, ignoring sender and arguments.
		/// </summary>
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}		
		/// <summary>
		/// Freezable copies are created through this, so each new instance gets its own nested
		/// wrapper from the constructor.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocDocumentImporterOptions();
		}
	}
}
