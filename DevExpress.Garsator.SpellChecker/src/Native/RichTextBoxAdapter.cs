using DevExpress.XtraSpellChecker.Parser;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace DevExpress.Garsator.SpellChecker.Native {
	/// <summary>
	/// Adapts a RichTextBox to the edit-control adapter contract by converting between character
	/// offsets, TextPointers and points. GetFirstVisibleCharacterPosition records the first-visible
	/// anchor in the helper, and the helper's default offset conversions then walk from it. Edge
	/// queries record each resolved pointer so the next edge lookup walks from there.
	/// </summary>
	internal class RichTextBoxAdapter : EditControlAdapterBase {
		AsYouTypeRichTextBoxHelper helper;
		public RichTextBoxAdapter(RichTextBox editor)
			: base(editor) {
			helper = new AsYouTypeRichTextBoxHelper(Editor);
		}
		RichTextBox Editor {
			get { return base.Editor as RichTextBox; }
		}
		internal AsYouTypeRichTextBoxHelper Helper {
			get { return helper; }
		}
		public override string Text {
			get { return Helper.GetText(); }
		}
		public override bool IsReadOnly {
			get { return Editor.IsReadOnly; }
			set { Editor.IsReadOnly = value; }
		}
		public override int SelectionStart {
			// Like the other helper offsets, this walks from the first-visible anchor when one is
			// set.
			get { return Helper.GetOffset(Editor.Document.ContentStart, Editor.Selection.Start); }
		}
		public override int SelectionLength {
			get {
				int finishPosition = Helper.GetOffset(Editor.Document.ContentStart, Editor.Selection.End);
				return finishPosition - SelectionStart;
			}
		}
		public override int TextLength {
			get {
				var flowDocument = Editor.Document;
				// This counts WPF symbol offsets, which include element boundaries, so it can
				// differ from Text.Length.
				return flowDocument.ContentStart.GetOffsetToPosition(flowDocument.ContentEnd);
			}
		}
		public override int GetLineIndex(int charIndex) {
			TextPointer pointer = GetPointerFromCharacterIndex(Editor.Document.ContentStart, charIndex);
			int result;
			// Asking to move int.MinValue lines goes to the first line and reports a negative
			// count. Negating it gives the zero-based index, so a pointer on the third line yields
			// -2 and then 2.
			pointer.GetLineStartPosition(int.MinValue, out result);
			return -result;
		}
		public override int GetLineStartPosition(int lineIndex) {
			TextPointer lineStart = GetLineStart(lineIndex);
			return Helper.GetOffset(Editor.Document.ContentStart, lineStart);
		}
		public override int GetLineFinishPosition(int lineIndex) {
			TextPointer lineStart = GetLineStart(lineIndex);
			TextPointer next = lineStart.GetLineStartPosition(1);
			// There is no following line on the last line, so its end is the full text length.
			if(next == null)
				return Text.Length;
			// One insertion position back from the next line's start is the end of this line.
			return Helper.GetOffset(Editor.Document.ContentStart, next.GetNextInsertionPosition(LogicalDirection.Backward));
		}
		TextPointer GetLineStart(int lineIndex) {
			TextPointer start = Editor
				.Document
				.ContentStart
				.GetInsertionPosition(LogicalDirection.Forward);
			// Lines are counted from the first insertion position rather than ContentStart.
			return start.GetLineStartPosition(lineIndex);
		}
		public override string GetOriginalText() {
			return new TextRange(Editor.Document.ContentStart, Editor.Document.ContentEnd).Text;
		}
		TextPointer GetPointerFromCharacterIndex(TextPointer start, int index) {
			return GetPointerFromCharacterIndex(start, index, false);
		}
		TextPointer GetPointerFromCharacterIndex(TextPointer start, int index, bool useLastCalculatedPosition) {
			return Helper.GetPointerFromCharacterIndex(start, index, LogicalDirection.Forward, useLastCalculatedPosition);
		}
		public override Position GetFirstVisibleCharacterPosition() {
			// Cleared first, so an early return leaves no stale anchor for later conversions.
			Helper.FirstVisiblePosition = null;
			if (string.IsNullOrEmpty(Text)) return null;
			TextPointer point = Editor.GetPositionFromPoint(new Point(Editor.Padding.Left, Editor.Padding.Top), true);
			Rect rect = point.GetCharacterRect(LogicalDirection.Forward);
			// A line whose bottom is above the content top is hidden. The loop steps down a line
			// at a time until one reaches the content area or no next line exists.
			while (rect.Bottom < Editor.Padding.Top) {
				TextPointer next = point.GetLineStartPosition(1);
				if (next == null) break;
				point = next;
				rect = point.GetCharacterRect(LogicalDirection.Forward);
			}
			// Computed while the anchor is null, so this is a full walk from the document start.
			int index = Helper.GetOffset(Editor.Document.ContentStart, point);
			// When the found line lies below the visible area, nothing is visible and no anchor is
			// stored.
			if (rect.Bottom > Editor.ActualHeight - Editor.Padding.Bottom)
				return null;
			Helper.FirstVisiblePosition = new RichTextPosition(point, index);
			return new IntPosition(index);
		}
		public override Position GetLastVisibleCharacterPosition() {
			Helper.LastCalculatedPosition = null;
			if (string.IsNullOrEmpty(Text)) return null;
			double width = Editor.ActualWidth - Editor.Padding.Left - Editor.Padding.Right;
			double height = Editor.ActualHeight - Editor.Padding.Top - Editor.Padding.Bottom;
			TextPointer point = Editor.GetPositionFromPoint(new Point(width, height), true);
			Rect rect = point.GetCharacterRect(LogicalDirection.Forward);
			double horizontalScrollBarHeight = GetHorizontalScrollBarHeight();
			// While the character's bottom is below the content bottom minus the horizontal scroll
			// bar height, this steps to the start of its line and then one position back, which is
			// the end of the previous line. Running off the document start returns null.
			while (rect.Bottom > height - horizontalScrollBarHeight) {
				point = point.GetLineStartPosition(0);
				point = point.GetNextInsertionPosition(LogicalDirection.Backward);
				if(point == null)
					return null;
				rect = point.GetCharacterRect(LogicalDirection.Forward);
			}
			return new IntPosition(Helper.GetOffset(Editor.Document.ContentStart, point));
		}
		public override Point GetCharacterLeadingEdge(int index) {
			// The lookup walks from the last recorded pointer, and the result becomes the new
			// record. After a leading edge at index 40, a trailing edge at 45 walks 5 positions
			// from index 40.
			TextPointer point = GetPointerFromCharacterIndex(Editor.Document.ContentStart, index, true);
			Helper.LastCalculatedPosition = new RichTextPosition(point, index);
			return point.GetCharacterRect(LogicalDirection.Forward).BottomLeft;
		}
		public override Point GetCharacterTrailingEdge(int index) {
			TextPointer point = GetPointerFromCharacterIndex(Editor.Document.ContentStart, index, true);
			Helper.LastCalculatedPosition = new RichTextPosition(point, index);
			TextPointer next = point.GetNextInsertionPosition(LogicalDirection.Forward);
			// The trailing edge is the backward-facing edge of the next insertion position, which
			// is the right side of the character at index.
			return next.GetCharacterRect(LogicalDirection.Backward).BottomLeft;
		}
		public override bool IsCharactersInSameLine(int firstCharIndex, int secondCharIndex) {
			var startPosition = GetPointerFromCharacterIndex(Editor.Document.ContentStart, firstCharIndex);
			var endPosition = GetPointerFromCharacterIndex(Editor.Document.ContentStart, secondCharIndex);
			// Two characters share a line exactly when their line-start pointers compare equal.
			return startPosition.GetLineStartPosition(0).CompareTo(endPosition.GetLineStartPosition(0)) == 0;
		}
		public override Position GetPositionFromPoint(Point point) {
			// A raw symbol offset, converted below to the helper's offset scale.
			int result = Editor.Document.ContentStart.GetOffsetToPosition(Editor.GetPositionFromPoint(point, true));
			return new IntPosition(ConvertToInnerPosition(result));
		}
		public override int ConvertToInnerPosition(int position) {
			TextPointer startPoint = Editor.Document.ContentStart.GetPositionAtOffset(position);
			// Offsets past the end clamp to ContentEnd.
			if(startPoint == null)
				startPoint = Editor.Document.ContentEnd;
			return Helper.GetOffset(Editor.Document.ContentStart, startPoint, false);
		}
		public override int GetLinesCount() {
			TextPointer startPoint = Editor.Document.ContentStart
				.GetNextContextPosition(LogicalDirection.Forward);
			if(startPoint == null)
				return 0;
			int result;
			// Moving forward as far as possible reports the lines moved, and the first line adds
			// one: three lines move 2, which returns 3.
			startPoint.GetLineStartPosition(int.MaxValue, out result);
			return result + 1;
		}
	}
}
