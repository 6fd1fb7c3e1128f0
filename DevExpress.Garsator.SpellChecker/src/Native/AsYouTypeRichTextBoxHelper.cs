/*
 * Speeds up offset and pointer conversions in a RichTextBox by starting from a cached anchor
 * pointer whose character offset is already known, instead of walking from the document start.
 * FirstVisiblePosition is the anchor for the default overrides. LastCalculatedPosition is used
 * only when a caller asks for it. RichTextBoxAdapter sets and clears both anchors.
 */
using DevExpress.XtraSpellChecker.Native;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class AsYouTypeRichTextBoxHelper : RichTextBoxHelper {
		internal AsYouTypeRichTextBoxHelper(RichTextBox richTextBox) : base(richTextBox) { }
		public RichTextPosition FirstVisiblePosition {
			get; set;
		}
		public RichTextPosition LastCalculatedPosition {
			get; set;
		}
		public override TextPointer GetPointerFromCharacterIndex(TextPointer position, int index, LogicalDirection direction) {
			if(FirstVisiblePosition == null) 
				return base.GetPointerFromCharacterIndex(position, index, direction); 
			// The walk starts at the anchor with the index made relative to it: an anchor at
			// offset 100 and index 130 walks 30 characters forward.
			return base.GetPointerFromCharacterIndex(FirstVisiblePosition.Pointer, index - FirstVisiblePosition.Position, direction);
		}
		public TextPointer GetPointerFromCharacterIndex(TextPointer position, int index, LogicalDirection direction, bool useLastCalculatedPosition) {
			// With the flag off or no stored anchor, this falls back to the first-visible anchor
			// through the override above, not straight to the base walk.
			if(!useLastCalculatedPosition || LastCalculatedPosition == null)
				return GetPointerFromCharacterIndex(position, index, direction);
			return base.GetPointerFromCharacterIndex(LastCalculatedPosition.Pointer, index - LastCalculatedPosition.Position, direction);
		}
		internal override int GetOffset(TextPointer start, TextPointer finish) {
			return GetOffset(start, finish, true);
		}
		/// <summary>
		/// Passing false forces a full walk from start, so the result does not depend on any
		/// anchor.
		/// </summary>
		internal int GetOffset(TextPointer start, TextPointer finish, bool canUseCache) {
			if(FirstVisiblePosition == null || !canUseCache) return base.GetOffset(start, finish);
			// The start argument is ignored on this path, so it equals a true offset only when
			// callers pass the content start, as the adapter does.
			return base.GetOffset(FirstVisiblePosition.Pointer, finish) + FirstVisiblePosition.Position;
		}
	}
}
