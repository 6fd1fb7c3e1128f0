/*
 * Exposes a DocumentCapabilitiesOptions object, reached through the base class's Source, as WPF
 * dependency properties so its capability switches can be bound, styled and set in XAML. Each of
 * the 24 capabilities is a DocumentCapability property whose coerce callback first writes the
 * incoming value into Source and, when the base's UpdateSourceProperty returns true, adopts the
 * value read back from Source. Its changed callback then refreshes a matching read-only bool that
 * is false only for Hidden or Disabled. UpdateSourceProperties and UpdateOwnProperties copy all 24
 * values in bulk, one in each direction. Numbering options live in a child object that is attached
 * to Source.Numbering whenever the source or the child changes, and is invalidated together with
 * this object.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.IxriVik;
namespace DevExpress.Garsator.RichEdit {
	/// <summary>
	/// Wraps DocumentCapabilitiesOptions through DXRichEditOptionsBase. CreateInstanceCore returns
	/// a Freezable, so instances follow Freezable cloning rules. Every capability follows the same
	/// four-part layout: a CLR wrapper, a changed callback, a coerce callback and a registration,
	/// plus a read-only Allowed flag with its key.
	/// </summary>
	public class DXRichEditDocumentCapabilitiesOptions : DXRichEditOptionsBase<DocumentCapabilitiesOptions> {
		/// <summary>
		/// Turns a capability value into a yes/no flag. Only Hidden and Disabled give false; any
		/// value equal to neither gives true. For example, Default gives true, and because every
		/// capability property is registered with Default as its default, every Allowed flag's
		/// registered default also comes out true.
		/// </summary>
		static bool IsAllowed(DocumentCapability option) {
			return (option != DocumentCapability.Hidden) && (option != DocumentCapability.Disabled);
		}
		/// <summary>
		/// The NumberingOptions property has null as its registered default, so each instance
		/// creates its own child here instead of sharing one object. SetCurrentValue changes the
		/// effective value without turning it into a local value, so a binding or style assigned to
		/// NumberingOptions later can still supply the value.
		/// </summary>
		public DXRichEditDocumentCapabilitiesOptions()
			: base() {
			// This assignment runs OnNumberingOptionsChanged with a null old value. That callback
			// attaches the new child to Source.Numbering only if a Source already exists at
			// construction time; otherwise OnSourceChanged attaches it later.
			SetCurrentValue(NumberingOptionsProperty, new DXRichEditNumberingOptions());
		}
		#region ParagraphFrames
		/// <summary>
		/// Every assignment, whether from code, XAML, a style or a binding, goes through
		/// OnParagraphFramesCoerceValue first. OnParagraphFramesChanged runs only if the coerced
		/// effective value differs from the previous one.
		/// </summary>
		[
		Description("Gets or sets the document's capability to contain frames.")
		]
		public DocumentCapability ParagraphFrames {
			// GetValue returns object. The cast cannot fail because registration restricts the
			// property to DocumentCapability.
			get { return (DocumentCapability)GetValue(ParagraphFramesProperty); }
			set { SetValue(ParagraphFramesProperty, value); }
		}
		/// <summary>
		/// Keeps ParagraphFramesAllowed in step with the new effective value; the old value is
		/// ignored. For example, setting Hidden turns the flag false, and going back to Default
		/// turns it true again.
		/// </summary>
		void OnParagraphFramesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphFramesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Writes the requested value into Source through the base's UpdateSourceProperty. If that
		/// call returns true, the value read back from Source.ParagraphFrames becomes the effective
		/// value, so Source's getter has the last word. If it returns false, the requested value is
		/// kept. WPF requires coerce callbacks to return object.
		/// </summary>
		object OnParagraphFramesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.ParagraphFrames = value) ? Source.ParagraphFrames : value;
		}
	#endregion
		#region CharacterFormatting
		/// <summary>
		/// Same layout as ParagraphFrames. Because coercion runs before the changed callback,
		/// Source.CharacterFormatting is updated before CharacterFormattingAllowed is recomputed.
		/// </summary>
		[
		Description("Gets or sets the document's capability to change character formatting.")
		]
		public DocumentCapability CharacterFormatting {
			get { return (DocumentCapability)GetValue(CharacterFormattingProperty); }
			set { SetValue(CharacterFormattingProperty, value); }
		}
		/// <summary>
		/// Recomputes CharacterFormattingAllowed from the new value only. Disabled and Hidden give
		/// false; any other value gives true.
		/// </summary>
		void OnCharacterFormattingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CharacterFormattingAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Pushes into Source.CharacterFormatting during coercion. This means the options object
		/// changes even when the resulting effective value is unchanged and no changed callback
		/// follows.
		/// </summary>
		object OnCharacterFormattingCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.CharacterFormatting = value) ? Source.CharacterFormatting : value;
		}
		#endregion
		#region ParagraphFormatting
		[
		Description("Gets or sets the document's capability to change paragraph formatting.")
		]
		public DocumentCapability ParagraphFormatting {
			get { return (DocumentCapability)GetValue(ParagraphFormattingProperty); }
			set { SetValue(ParagraphFormattingProperty, value); }
		}
		/// <summary>
		/// Refreshes ParagraphFormattingAllowed so XAML can bind to a plain bool instead of
		/// comparing enum values.
		/// </summary>
		void OnParagraphFormattingChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphFormattingAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Takes Source.ParagraphFormatting back only when UpdateSourceProperty returns true;
		/// otherwise the requested value stands.
		/// </summary>
		object OnParagraphFormattingCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.ParagraphFormatting = value) ? Source.ParagraphFormatting : value;
		}
		#endregion
		#region InlinePictures
		[
		Description("Gets or sets the document's capability to load, insert, modify and export the inline pictures.")
		]
		public DocumentCapability InlinePictures {
			get { return (DocumentCapability)GetValue(InlinePicturesProperty); }
			set { SetValue(InlinePicturesProperty, value); }
		}
		/// <summary>
		/// InlinePicturesAllowed becomes false for Hidden or Disabled.
		/// </summary>
		void OnInlinePicturesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			InlinePicturesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Writes Source.InlinePictures inside the lambda passed to the base, which decides when to
		/// run it and what to report.
		/// </summary>
		object OnInlinePicturesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.InlinePictures = value) ? Source.InlinePictures : value;
		}
		#endregion
		#region Paragraphs
		[
		Description("Gets or sets the document's capability to insert paragraph breaks.")
		]
		public DocumentCapability Paragraphs {
			get { return (DocumentCapability)GetValue(ParagraphsProperty); }
			set { SetValue(ParagraphsProperty, value); }
		}
		/// <summary>
		/// Recomputes ParagraphsAllowed from the newly effective Paragraphs value.
		/// </summary>
		void OnParagraphsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Same write-then-read-back coercion against Source.Paragraphs.
		/// </summary>
		object OnParagraphsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Paragraphs = value) ? Source.Paragraphs : value;
		}
		#endregion
		#region CharacterStyle 
		[
		Description("Gets or sets the document's capability to apply styles to a character.")
		]
		public DocumentCapability CharacterStyle {
			get { return (DocumentCapability)GetValue(CharacterStyleProperty); }
			set { SetValue(CharacterStyleProperty, value); }
		}
		/// <summary>
		/// Keeps CharacterStyleAllowed consistent with CharacterStyle after each effective change.
		/// </summary>
		void OnCharacterStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CharacterStyleAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// The value returned here, not the value originally assigned, is what CharacterStyle
		/// reports afterwards.
		/// </summary>
		object OnCharacterStyleCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.CharacterStyle = value) ? Source.CharacterStyle : value;
		}
		#endregion
		#region ParagraphStyle 
		[
		Description("Gets or sets the document's capability to apply styles to a paragraph.")
		]
		public DocumentCapability ParagraphStyle {
			get { return (DocumentCapability)GetValue(ParagraphStyleProperty); }
			set { SetValue(ParagraphStyleProperty, value); }
		}
		/// <summary>
		/// Recomputes ParagraphStyleAllowed.
		/// </summary>
		void OnParagraphStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphStyleAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.ParagraphStyle.
		/// </summary>
		object OnParagraphStyleCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.ParagraphStyle = value) ? Source.ParagraphStyle : value;
		}
		#endregion
		#region TableStyle
		[
		Description("Gets or sets the document's capability to apply styles to a table.")
		]
		public DocumentCapability TableStyle {
			get { return (DocumentCapability)GetValue(TableStyleProperty); }
			set { SetValue(TableStyleProperty, value); }
		}
		/// <summary>
		/// Recomputes TableStyleAllowed.
		/// </summary>
		void OnTableStyleChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TableStyleAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.TableStyle.
		/// </summary>
		object OnTableStyleCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.TableStyle = value) ? Source.TableStyle : value;
		}
		#endregion
		#region Hyperlinks
		[
		Description("Gets ore sets the document's capability to load, insert, modify and export the hyperlinks.")
		]
		public DocumentCapability Hyperlinks {
			get { return (DocumentCapability)GetValue(HyperlinksProperty); }
			set { SetValue(HyperlinksProperty, value); }
		}
		/// <summary>
		/// Recomputes HyperlinksAllowed from the new Hyperlinks value.
		/// </summary>
		void OnHyperlinksChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			HyperlinksAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Hyperlinks with the same read-back rule as the other
		/// capabilities.
		/// </summary>
		object OnHyperlinksCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Hyperlinks = value) ? Source.Hyperlinks : value;
		}
		#endregion
		#region Bookmarks
		[
		Description("Gets or sets the document's capability to load, insert, modify and export bookmarks.")
		]
		public DocumentCapability Bookmarks {
			get { return (DocumentCapability)GetValue(BookmarksProperty); }
			set { SetValue(BookmarksProperty, value); }
		}
		/// <summary>
		/// Recomputes BookmarksAllowed.
		/// </summary>
		void OnBookmarksChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			BookmarksAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Bookmarks.
		/// </summary>
		object OnBookmarksCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Bookmarks = value) ? Source.Bookmarks : value;
		}
		#endregion
		#region ParagraphTabs
		[
		Description("Gets or sets the document's capability to set paragraph tabs.")
		]
		public DocumentCapability ParagraphTabs {
			get { return (DocumentCapability)GetValue(ParagraphTabsProperty); }
			set { SetValue(ParagraphTabsProperty, value); }
		}
		/// <summary>
		/// Recomputes ParagraphTabsAllowed.
		/// </summary>
		void OnParagraphTabsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphTabsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.ParagraphTabs.
		/// </summary>
		object OnParagraphTabsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.ParagraphTabs = value) ? Source.ParagraphTabs : value;
		}
		#endregion
		#region TabSymbol
		[
		Description("Gets or sets the document's capability to insert tabs.")
		]
		public DocumentCapability TabSymbol {
			get { return (DocumentCapability)GetValue(TabSymbolProperty); }
			set { SetValue(TabSymbolProperty, value); }
		}
		/// <summary>
		/// Recomputes TabSymbolAllowed.
		/// </summary>
		void OnTabSymbolChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TabSymbolAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.TabSymbol.
		/// </summary>
		object OnTabSymbolCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.TabSymbol = value) ? Source.TabSymbol : value;
		}
		#endregion
		#region Undo
		[
		Description("Gets or sets the availability of the Undo/Redo feature.")
		]
		public DocumentCapability Undo {
			get { return (DocumentCapability)GetValue(UndoProperty); }
			set { SetValue(UndoProperty, value); }
		}
		/// <summary>
		/// Recomputes UndoAllowed, the bool form of the Undo capability.
		/// </summary>
		void OnUndoChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			UndoAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Undo.
		/// </summary>
		object OnUndoCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Undo = value) ? Source.Undo : value;
		}
		#endregion
		#region Sections
		[
		Description("Gets or sets the document's capability to handle the document sections.")
		]
		public DocumentCapability Sections {
			get { return (DocumentCapability)GetValue(SectionsProperty); }
			set { SetValue(SectionsProperty, value); }
		}
		/// <summary>
		/// Recomputes SectionsAllowed.
		/// </summary>
		void OnSectionsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			SectionsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Sections.
		/// </summary>
		object OnSectionsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Sections = value) ? Source.Sections : value;
		}
		#endregion
		#region HeadersFooters
		[
		Description("Gets or sets the document's capability to load, insert, modify and export headers and footers.")
		]
		public DocumentCapability HeadersFooters {
			get { return (DocumentCapability)GetValue(HeadersFootersProperty); }
			set { SetValue(HeadersFootersProperty, value); }
		}
		/// <summary>
		/// Recomputes HeadersFootersAllowed.
		/// </summary>
		void OnHeadersFootersChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			HeadersFootersAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.HeadersFooters.
		/// </summary>
		object OnHeadersFootersCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.HeadersFooters = value) ? Source.HeadersFooters : value;
		}
		#endregion
		#region Tables
		[
		Description("Gets or sets the document's capability to load, insert, modify and export tables.")
		]
		public DocumentCapability Tables {
			get { return (DocumentCapability)GetValue(TablesProperty); }
			set { SetValue(TablesProperty, value); }
		}
		/// <summary>
		/// Recomputes TablesAllowed.
		/// </summary>
		void OnTablesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TablesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Tables.
		/// </summary>
		object OnTablesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Tables = value) ? Source.Tables : value;
		}
		#endregion
		#region FootNotes
		[
		Description("Gets or sets the document's capability to contain footnotes (notes placed at the end of a document).")
		]
		public DocumentCapability FootNotes {
			get { return (DocumentCapability)GetValue(FootNotesProperty); }
			set { SetValue(FootNotesProperty, value); }
		}
		/// <summary>
		/// Recomputes FootNotesAllowed.
		/// </summary>
		void OnFootNotesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			FootNotesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.FootNotes.
		/// </summary>
		object OnFootNotesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.FootNotes = value) ? Source.FootNotes : value;
		}
		#endregion
		#region EndNotes
		[
		Description("Gets or sets the document's capability to contain endnotes (notes placed at the end of the text).")
		]
		public DocumentCapability EndNotes {
			get { return (DocumentCapability)GetValue(EndNotesProperty); }
			set { SetValue(EndNotesProperty, value); }
		}
		/// <summary>
		/// Recomputes EndNotesAllowed.
		/// </summary>
		void OnEndNotesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			EndNotesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.EndNotes.
		/// </summary>
		object OnEndNotesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.EndNotes = value) ? Source.EndNotes : value;
		}
		#endregion
		#region FloatingObjects
		[
		Description("Gets or sets the document's capability to load, insert, modify and export floating objects.")
		]
		public DocumentCapability FloatingObjects {
			get { return (DocumentCapability)GetValue(FloatingObjectsProperty); }
			set { SetValue(FloatingObjectsProperty, value); }
		}
		/// <summary>
		/// Recomputes FloatingObjectsAllowed.
		/// </summary>
		void OnFloatingObjectsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			FloatingObjectsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.FloatingObjects.
		/// </summary>
		object OnFloatingObjectsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.FloatingObjects = value) ? Source.FloatingObjects : value;
		}
		#endregion
		#region Comments
		[
		Description("Gets or sets the document's capability to load, insert, modify and export comments.")
		]
		public DocumentCapability Comments {
			get { return (DocumentCapability)GetValue(CommentsProperty); }
			set { SetValue(CommentsProperty, value); }
		}
		/// <summary>
		/// Recomputes CommentsAllowed.
		/// </summary>
		void OnCommentsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			CommentsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Comments.
		/// </summary>
		object OnCommentsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Comments = value) ? Source.Comments : value;
		}
		#endregion
		#region Fields
		[
		Description("Gets or sets the document's capability to load, modify and export fields.")
		]
		public DocumentCapability Fields {
			get { return (DocumentCapability)GetValue(FieldsProperty); }
			set { SetValue(FieldsProperty, value); }
		}
		/// <summary>
		/// Recomputes FieldsAllowed.
		/// </summary>
		void OnFieldsChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			FieldsAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.Fields.
		/// </summary>
		object OnFieldsCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.Fields = value) ? Source.Fields : value;
		}
		#endregion
		#region InlineShapes
		[
		Description("Gets or sets the document capability to handle inline shapes (objects in the document's text layer).")
		]
		public DocumentCapability InlineShapes {
			get { return (DocumentCapability)GetValue(InlineShapesProperty); }
			set { SetValue(InlineShapesProperty, value); }
		}
		/// <summary>
		/// Recomputes InlineShapesAllowed.
		/// </summary>
		void OnInlineShapesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			InlineShapesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.InlineShapes.
		/// </summary>
		object OnInlineShapesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.InlineShapes = value) ? Source.InlineShapes : value;
		}
		#endregion
		#region TrackChanges
		[
		Description("Gets or sets whether the Track Changes feature is available. This is a dependency property.")
		]
		public DocumentCapability TrackChanges {
			get { return (DocumentCapability)GetValue(TrackChangesProperty); }
			set { SetValue(TrackChangesProperty, value); }
		}
		/// <summary>
		/// Recomputes TrackChangesAllowed.
		/// </summary>
		void OnTrackChangesChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			TrackChangesAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.TrackChanges.
		/// </summary>
		object OnTrackChangesCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.TrackChanges = value) ? Source.TrackChanges : value;
		}
		#endregion
		#region ParagraphBorders
		[
		Description("Gets or sets whether paragraph borders are available. This is a dependency property.")
		]
		public DocumentCapability ParagraphBorders {
			get { return (DocumentCapability)GetValue(ParagraphBordersProperty); }
			set { SetValue(ParagraphBordersProperty, value); }
		}
		/// <summary>
		/// Recomputes ParagraphBordersAllowed.
		/// </summary>
		void OnParagraphBordersChanged(DocumentCapability oldValue, DocumentCapability newValue) {
			ParagraphBordersAllowed = IsAllowed(newValue);
		}
		/// <summary>
		/// Coerces through Source.ParagraphBorders, the last of the 24 capabilities kept in sync.
		/// </summary>
		object OnParagraphBordersCoerceValue(DocumentCapability value) {
			return UpdateSourceProperty(() => Source.ParagraphBorders = value) ? Source.ParagraphBorders : value;
		}
		#endregion
		#region ---Allowed readonlies---
		/// <summary>
		/// The Allowed flags are derived values that only the changed callbacks write. Their
		/// setters are private and pass the registration key, because WPF rejects SetValue on a
		/// read-only property without its key. Browsable(false) hides them from property grids.
		/// </summary>
		[Browsable(false)]
		public bool ParagraphFramesAllowed {
			// Reads through the public DependencyProperty taken from the key; reading does not
			// need the key.
			get { return (bool)GetValue(ParagraphFramesAllowedProperty); }
			private set { SetValue(ParagraphFramesAllowedPropertyKey, value); }
		}
		/// <summary>
		/// Like every flag in this region, this one is written only by its capability's changed
		/// callback.
		/// </summary>
		[Browsable(false)]
		public bool CharacterFormattingAllowed {
			get { return (bool)GetValue(CharacterFormattingAllowedProperty); }
			private set { SetValue(CharacterFormattingAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool ParagraphFormattingAllowed {
			get { return (bool)GetValue(ParagraphFormattingAllowedProperty); }
			private set { SetValue(ParagraphFormattingAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool InlinePicturesAllowed {
			get { return (bool)GetValue(InlinePicturesAllowedProperty); }
			private set { SetValue(InlinePicturesAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool ParagraphsAllowed {
			get { return (bool)GetValue(ParagraphsAllowedProperty); }
			private set { SetValue(ParagraphsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool CharacterStyleAllowed {
			get { return (bool)GetValue(CharacterStyleAllowedProperty); }
			private set { SetValue(CharacterStyleAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool ParagraphStyleAllowed {
			get { return (bool)GetValue(ParagraphStyleAllowedProperty); }
			private set { SetValue(ParagraphStyleAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool TableStyleAllowed {
			get { return (bool)GetValue(TableStyleAllowedProperty); }
			private set { SetValue(TableStyleAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool HyperlinksAllowed {
			get { return (bool)GetValue(HyperlinksAllowedProperty); }
			private set { SetValue(HyperlinksAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool BookmarksAllowed {
			get { return (bool)GetValue(BookmarksAllowedProperty); }
			private set { SetValue(BookmarksAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool ParagraphTabsAllowed {
			get { return (bool)GetValue(ParagraphTabsAllowedProperty); }
			private set { SetValue(ParagraphTabsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool TabSymbolAllowed {
			get { return (bool)GetValue(TabSymbolAllowedProperty); }
			private set { SetValue(TabSymbolAllowedPropertyKey, value); }
		}
		/// <summary>
		/// UndoAllowed is false when Undo is Hidden or Disabled.
		/// </summary>
		[Browsable(false)]
		public bool UndoAllowed {
			get { return (bool)GetValue(UndoAllowedProperty); }
			private set { SetValue(UndoAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool SectionsAllowed {
			get { return (bool)GetValue(SectionsAllowedProperty); }
			private set { SetValue(SectionsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool HeadersFootersAllowed {
			get { return (bool)GetValue(HeadersFootersAllowedProperty); }
			private set { SetValue(HeadersFootersAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool TablesAllowed {
			get { return (bool)GetValue(TablesAllowedProperty); }
			private set { SetValue(TablesAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool FootNotesAllowed {
			get { return (bool)GetValue(FootNotesAllowedProperty); }
			private set { SetValue(FootNotesAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool EndNotesAllowed {
			get { return (bool)GetValue(EndNotesAllowedProperty); }
			private set { SetValue(EndNotesAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool FloatingObjectsAllowed {
			get { return (bool)GetValue(FloatingObjectsAllowedProperty); }
			private set { SetValue(FloatingObjectsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool CommentsAllowed {
			get { return (bool)GetValue(CommentsAllowedProperty); }
			private set { SetValue(CommentsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool FieldsAllowed {
			get { return (bool)GetValue(FieldsAllowedProperty); }
			private set { SetValue(FieldsAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool InlineShapesAllowed {
			get { return (bool)GetValue(InlineShapesAllowedProperty); }
			private set { SetValue(InlineShapesAllowedPropertyKey, value); }
		}
		[Browsable(false)]
		public bool TrackChangesAllowed {
			get { return (bool)GetValue(TrackChangesAllowedProperty); }
			private set { SetValue(TrackChangesAllowedPropertyKey, value); }
		}
		/// <summary>
		/// ParagraphBordersAllowed is the last flag; each of the 24 capabilities has exactly one.
		/// </summary>
		[Browsable(false)]
		public bool ParagraphBordersAllowed {
			get { return (bool)GetValue(ParagraphBordersAllowedProperty); }
			private set { SetValue(ParagraphBordersAllowedPropertyKey, value); }
		}
		#endregion
		#region NumberingOptions
		/// <summary>
		/// Hands ownership of Source.Numbering from the old child to the new one. The old child is
		/// invalidated so it stops acting on Source, and the new child is attached only when it is
		/// non-null and both Source and Source.Numbering exist. Assigning null therefore detaches
		/// numbering without attaching anything.
		/// </summary>
		void OnNumberingOptionsChanged(DXRichEditNumberingOptions oldValue, DXRichEditNumberingOptions newValue) {
			if (oldValue != null) {
				oldValue.Invalidate();
			}
			if ((newValue != null) && Source != null) {
				NumberingOptions sourceOptions = Source.Numbering;
				if (sourceOptions != null) {
					newValue.SetSource(sourceOptions);
				}
			}
		}
		/// <summary>
		/// Accepts every value unchanged, null included. Unlike the capability properties, no value
		/// is pushed into Source here; the changed callback handles attachment.
		/// </summary>
		object OnNumberingOptionsCoerceValue(DXRichEditNumberingOptions value) {
			return value;
		}
		/// <summary>
		/// Unlike the capability properties, this holds a child options object rather than an enum.
		/// It is kept in sync by reference through SetSource, not by copying values.
		/// </summary>
		[
		Description("Provides access to options specifying the document's capability to work with bulleted and numbered lists.")
		]
		public DXRichEditNumberingOptions NumberingOptions {
			// Holds the child created in the constructor unless it has been replaced or set to
			// null.
			get { return (DXRichEditNumberingOptions)GetValue(NumberingOptionsProperty); }
			set { SetValue(NumberingOptionsProperty, value); }
		}
		#endregion
		/// <summary>
		/// Copies all 24 capability values into Source between BeginUpdate and EndUpdate, so Source
		/// receives them as one batch rather than one assignment at a time. The list must stay
		/// aligned with UpdateOwnProperties: a new capability needs a line in both methods as well
		/// as its property, callbacks and registrations. Numbering is not copied here, because the
		/// child tracks Source.Numbering directly.
		/// </summary>
		protected override void UpdateSourceProperties() {
			// Opens the batch; the matching EndUpdate comes after the last assignment.
			Source.BeginUpdate();
			Source.ParagraphFrames = ParagraphFrames;
			Source.CharacterFormatting = CharacterFormatting;
			Source.ParagraphFormatting = ParagraphFormatting;
			Source.InlinePictures = InlinePictures;
			Source.Paragraphs = Paragraphs;
			Source.CharacterStyle = CharacterStyle;
			Source.ParagraphStyle = ParagraphStyle;
			Source.TableStyle = TableStyle;
			Source.Hyperlinks = Hyperlinks;
			Source.Bookmarks = Bookmarks;
			Source.ParagraphTabs = ParagraphTabs;
			Source.TabSymbol = TabSymbol;
			Source.Undo = Undo;
			Source.Sections = Sections;
			Source.HeadersFooters = HeadersFooters;
			Source.Tables = Tables;
			Source.FootNotes = FootNotes;
			Source.EndNotes = EndNotes;
			Source.FloatingObjects = FloatingObjects;
			Source.Comments = Comments;
			Source.Fields = Fields;
			Source.InlineShapes = InlineShapes;
			Source.TrackChanges = TrackChanges;
			Source.ParagraphBorders = ParagraphBorders;
			// Closes the batch opened by BeginUpdate, after all 24 assignments.
			Source.EndUpdate();
		}
		/// <summary>
		/// Works in the reverse direction: reads each of the 24 values from Source and stores it on
		/// the matching property through the base's SetPropertyValue, in the same order as
		/// UpdateSourceProperties.
		/// </summary>
		protected override void UpdateOwnProperties() {
			SetPropertyValue(ParagraphFramesProperty, Source.ParagraphFrames);
			SetPropertyValue(CharacterFormattingProperty, Source.CharacterFormatting);
			SetPropertyValue(ParagraphFormattingProperty, Source.ParagraphFormatting);
			SetPropertyValue(InlinePicturesProperty, Source.InlinePictures);
			SetPropertyValue(ParagraphsProperty, Source.Paragraphs);
			SetPropertyValue(CharacterStyleProperty, Source.CharacterStyle);
			SetPropertyValue(ParagraphStyleProperty, Source.ParagraphStyle);
			SetPropertyValue(TableStyleProperty, Source.TableStyle);
			SetPropertyValue(HyperlinksProperty, Source.Hyperlinks);
			SetPropertyValue(BookmarksProperty, Source.Bookmarks);
			SetPropertyValue(ParagraphTabsProperty, Source.ParagraphTabs);
			SetPropertyValue(TabSymbolProperty, Source.TabSymbol);
			SetPropertyValue(UndoProperty, Source.Undo);
			SetPropertyValue(SectionsProperty, Source.Sections);
			SetPropertyValue(HeadersFootersProperty, Source.HeadersFooters);
			SetPropertyValue(TablesProperty, Source.Tables);
			SetPropertyValue(FootNotesProperty, Source.FootNotes);
			SetPropertyValue(EndNotesProperty, Source.EndNotes);
			SetPropertyValue(FloatingObjectsProperty, Source.FloatingObjects);
			SetPropertyValue(CommentsProperty, Source.Comments);
			SetPropertyValue(FieldsProperty, Source.Fields);
			SetPropertyValue(InlineShapesProperty, Source.InlineShapes);
			SetPropertyValue(TrackChangesProperty, Source.TrackChanges);
			SetPropertyValue(ParagraphBordersProperty, Source.ParagraphBorders);
		}
		/// <summary>
		/// Runs the base handling first, then points the numbering child at the new
		/// Source.Numbering. This keeps the child on the same options object as the capability
		/// properties. The call uses whatever NumberingOptions currently holds, which the
		/// constructor sets to an instance.
		/// </summary>
		protected override void OnSourceChanged() {
			base.OnSourceChanged();
			// Only the child is re-pointed here; the old child, if it was replaced earlier, was
			// already invalidated in OnNumberingOptionsChanged.
			NumberingOptions.SetSource(Source.Numbering);
		}
		/// <summary>
		/// Invalidates the base state first, then the numbering child, so both parts of the options
		/// stop being current together.
		/// </summary>
		protected internal override void Invalidate() {
			base.Invalidate();
			NumberingOptions.Invalidate();
		}
		void onSpecialPropertyChanged(object sender, EventArgs e) {
			RaiseSpecialPropertyChanged();
		}
		/// <summary>
		/// Freezable calls this for a blank instance when cloning and then copies property values
		/// onto it. Because the constructor runs, the blank instance already holds its own
		/// numbering child before values are copied.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new DXRichEditDocumentCapabilitiesOptions();
		}
		#region DependencyProperties
		/// <summary>
		/// Each capability is registered with Default as its default, a changed callback and a
		/// coerce callback. The lambdas cast the sender back to this type because static metadata
		/// callbacks receive only a DependencyObject. The registered name must match the CLR
		/// wrapper's name for XAML and bindings to resolve it.
		/// </summary>
		public static readonly DependencyProperty ParagraphFramesProperty = DependencyProperty.Register("ParagraphFrames", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFramesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFramesCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Same registration pattern as ParagraphFrames, wired to the CharacterFormatting
		/// callbacks.
		/// </summary>
		public static readonly DependencyProperty CharacterFormattingProperty = DependencyProperty.Register("CharacterFormatting", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterFormattingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterFormattingCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty ParagraphFormattingProperty = DependencyProperty.Register("ParagraphFormatting", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFormattingChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphFormattingCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty InlinePicturesProperty = DependencyProperty.Register("InlinePictures", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlinePicturesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlinePicturesCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty ParagraphsProperty = DependencyProperty.Register("Paragraphs", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty CharacterStyleProperty = DependencyProperty.Register("CharacterStyle", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCharacterStyleCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty ParagraphStyleProperty = DependencyProperty.Register("ParagraphStyle", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphStyleCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty TableStyleProperty = DependencyProperty.Register("TableStyle", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTableStyleChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTableStyleCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty HyperlinksProperty = DependencyProperty.Register("Hyperlinks", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHyperlinksChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHyperlinksCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty BookmarksProperty = DependencyProperty.Register("Bookmarks", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnBookmarksChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnBookmarksCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty ParagraphTabsProperty = DependencyProperty.Register("ParagraphTabs", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphTabsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphTabsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty TabSymbolProperty = DependencyProperty.Register("TabSymbol", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTabSymbolChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTabSymbolCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// Undo is registered like the others; its callbacks keep UndoAllowed and Source.Undo in
		/// step.
		/// </summary>
		public static readonly DependencyProperty UndoProperty = DependencyProperty.Register("Undo", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnUndoChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnUndoCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register("Sections", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnSectionsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnSectionsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty HeadersFootersProperty = DependencyProperty.Register("HeadersFooters", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHeadersFootersChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnHeadersFootersCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty TablesProperty = DependencyProperty.Register("Tables", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTablesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTablesCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty FootNotesProperty = DependencyProperty.Register("FootNotes", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFootNotesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFootNotesCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty EndNotesProperty = DependencyProperty.Register("EndNotes", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnEndNotesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnEndNotesCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty FloatingObjectsProperty = DependencyProperty.Register("FloatingObjects", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFloatingObjectsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFloatingObjectsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty CommentsProperty = DependencyProperty.Register("Comments", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCommentsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnCommentsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty FieldsProperty = DependencyProperty.Register("Fields", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFieldsChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnFieldsCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty InlineShapesProperty = DependencyProperty.Register("InlineShapes", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlineShapesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnInlineShapesCoerceValue((DocumentCapability)v)));
		public static readonly DependencyProperty TrackChangesProperty = DependencyProperty.Register("TrackChanges", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTrackChangesChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnTrackChangesCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// The last capability registration. These fields must come before the Allowed keys below,
		/// which read their default metadata.
		/// </summary>
		public static readonly DependencyProperty ParagraphBordersProperty = DependencyProperty.Register("ParagraphBorders", typeof(DocumentCapability), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphBordersChanged((DocumentCapability)e.OldValue, (DocumentCapability)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnParagraphBordersCoerceValue((DocumentCapability)v)));
		/// <summary>
		/// The Allowed keys are registered read-only, with a default computed by IsAllowed from the
		/// capability's registered default, so the flag starts consistent with the enum before any
		/// change happens. This works because static field initializers run in textual order, so
		/// ParagraphFramesProperty is already assigned at this point; moving these keys above the
		/// capability registrations would break that.
		/// </summary>
		static readonly DependencyPropertyKey ParagraphFramesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphFramesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphFramesProperty))));
		/// <summary>
		/// The public face of the read-only property, used for GetValue and bindings; only code
		/// holding the private key can set it.
		/// </summary>
		public static readonly DependencyProperty ParagraphFramesAllowedProperty = ParagraphFramesAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Default computed as IsAllowed of CharacterFormatting's registered default, which is
		/// Default and so gives true.
		/// </summary>
		static readonly DependencyPropertyKey CharacterFormattingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CharacterFormattingAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CharacterFormattingProperty))));
		public static readonly DependencyProperty CharacterFormattingAllowedProperty = CharacterFormattingAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ParagraphFormattingAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphFormattingAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphFormattingProperty))));
		public static readonly DependencyProperty ParagraphFormattingAllowedProperty = ParagraphFormattingAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey InlinePicturesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("InlinePicturesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(InlinePicturesProperty))));
		public static readonly DependencyProperty InlinePicturesAllowedProperty = InlinePicturesAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ParagraphsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphsProperty))));
		public static readonly DependencyProperty ParagraphsAllowedProperty = ParagraphsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey CharacterStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CharacterStyleAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CharacterStyleProperty))));
		public static readonly DependencyProperty CharacterStyleAllowedProperty = CharacterStyleAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ParagraphStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphStyleAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphStyleProperty))));
		public static readonly DependencyProperty ParagraphStyleAllowedProperty = ParagraphStyleAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey TableStyleAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TableStyleAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TableStyleProperty))));
		public static readonly DependencyProperty TableStyleAllowedProperty = TableStyleAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey HyperlinksAllowedPropertyKey = DependencyProperty.RegisterReadOnly("HyperlinksAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(HyperlinksProperty))));
		public static readonly DependencyProperty HyperlinksAllowedProperty = HyperlinksAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey BookmarksAllowedPropertyKey = DependencyProperty.RegisterReadOnly("BookmarksAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(BookmarksProperty))));
		public static readonly DependencyProperty BookmarksAllowedProperty = BookmarksAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ParagraphTabsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphTabsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphTabsProperty))));
		public static readonly DependencyProperty ParagraphTabsAllowedProperty = ParagraphTabsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey TabSymbolAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TabSymbolAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TabSymbolProperty))));
		public static readonly DependencyProperty TabSymbolAllowedProperty = TabSymbolAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// UndoAllowed's default is derived from UndoProperty's registered default in the same way.
		/// </summary>
		static readonly DependencyPropertyKey UndoAllowedPropertyKey = DependencyProperty.RegisterReadOnly("UndoAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(UndoProperty))));
		public static readonly DependencyProperty UndoAllowedProperty = UndoAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey SectionsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("SectionsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(SectionsProperty))));
		public static readonly DependencyProperty SectionsAllowedProperty = SectionsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey HeadersFootersAllowedPropertyKey = DependencyProperty.RegisterReadOnly("HeadersFootersAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(HeadersFootersProperty))));
		public static readonly DependencyProperty HeadersFootersAllowedProperty = HeadersFootersAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey TablesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TablesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TablesProperty))));
		public static readonly DependencyProperty TablesAllowedProperty = TablesAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey FootNotesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FootNotesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FootNotesProperty))));
		public static readonly DependencyProperty FootNotesAllowedProperty = FootNotesAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey EndNotesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("EndNotesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(EndNotesProperty))));
		public static readonly DependencyProperty EndNotesAllowedProperty = EndNotesAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey FloatingObjectsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FloatingObjectsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FloatingObjectsProperty))));
		public static readonly DependencyProperty FloatingObjectsAllowedProperty = FloatingObjectsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey CommentsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("CommentsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(CommentsProperty))));
		public static readonly DependencyProperty CommentsAllowedProperty = CommentsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey FieldsAllowedPropertyKey = DependencyProperty.RegisterReadOnly("FieldsAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(FieldsProperty))));
		public static readonly DependencyProperty FieldsAllowedProperty = FieldsAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey InlineShapesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("InlineShapesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(InlineShapesProperty))));
		public static readonly DependencyProperty InlineShapesAllowedProperty = InlineShapesAllowedPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey TrackChangesAllowedPropertyKey = DependencyProperty.RegisterReadOnly("TrackChangesAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(TrackChangesProperty))));
		public static readonly DependencyProperty TrackChangesAllowedProperty = TrackChangesAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// The last read-only key; like the others, it depends on its capability field being
		/// initialized above it.
		/// </summary>
		static readonly DependencyPropertyKey ParagraphBordersAllowedPropertyKey = DependencyProperty.RegisterReadOnly("ParagraphBordersAllowed", typeof(bool), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(IsAllowed(GetDefaultValue<DocumentCapability>(ParagraphBordersProperty))));
		/// <summary>
		/// Exposed for binding, like the other Allowed properties.
		/// </summary>
		public static readonly DependencyProperty ParagraphBordersAllowedProperty = ParagraphBordersAllowedPropertyKey.DependencyProperty;
		/// <summary>
		/// Registered with a null default. Each instance gets its child from the constructor
		/// instead, so no single object is shared across instances. The changed callback moves the
		/// Source.Numbering attachment from the old child to the new one.
		/// </summary>
		public static readonly DependencyProperty NumberingOptionsProperty = DependencyProperty.Register("NumberingOptions", typeof(DXRichEditNumberingOptions), typeof(DXRichEditDocumentCapabilitiesOptions),
			new FrameworkPropertyMetadata(null,
				(d, e) => ((DXRichEditDocumentCapabilitiesOptions)d).OnNumberingOptionsChanged((DXRichEditNumberingOptions)e.OldValue, (DXRichEditNumberingOptions)e.NewValue),
				(d, v) => ((DXRichEditDocumentCapabilitiesOptions)d).OnNumberingOptionsCoerceValue((DXRichEditNumberingOptions)v)));
		#endregion
	}
}
