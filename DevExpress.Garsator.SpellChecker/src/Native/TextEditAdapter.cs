/*
 * Adapts the TextEdit editor by delegating layout and position queries to a TextBoxAdapter over
 * the TextBox found in its EditCore, translating points between the two controls' coordinate
 * spaces. The inner adapter is rebuilt whenever EditCore yields a different TextBox. Each
 * delegated query first runs a compatibility check. Selection and read-only state go to the
 * TextEdit itself.
 */
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpellChecker.Parser;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.SpellChecker.Native {
	internal class TextEditAdapter : EditControlAdapterBase {
		IEditControlAdapter innerAdapter;
		public TextEditAdapter(TextEdit editor)
			: base(editor) {
			innerAdapter = new TextBoxAdapter(InnerEditor);
		}
		public override bool IsFocused {
			get {
				return InnerAdapter.IsFocused;
			}
		}
		TextEdit Editor {
			get { return base.Editor as TextEdit; }
		}
		internal TextBox InnerEditor {
			get { return Editor.EditCore as TextBox; }
		}
		IEditControlAdapter InnerAdapter {
			get {
				// Compared on every access, so a replaced or missing EditCore gives a fresh
				// adapter, possibly over null.
				if (((TextBoxAdapter)innerAdapter).Editor != InnerEditor) {
					innerAdapter = new TextBoxAdapter(InnerEditor);
				}
				return innerAdapter;
			}
		}
		public override string Text {
			// A null inner text becomes empty.
			get { return InnerEditor.Text ?? string.Empty; }
		}
		public override bool IsReadOnly {
			get { return Editor.IsReadOnly; }
			set { Editor.IsReadOnly = value; }
		}
		public override int SelectionStart {
			get { return Editor.SelectionStart; }
		}
		public override int SelectionLength {
			get { return Editor.SelectionLength; }
		}
		void CheckCompatibility() {
			Type editorType = Editor.GetType();
			// This throws only for TextEdit subclasses whose EditCore is not a TextBox. A plain
			// TextEdit passes even then.
			if(editorType != typeof(TextEdit) && ((TextBoxAdapter)InnerAdapter).Editor == null) {
				throw new InvalidOperationException("An error occurred while the spelling was being checked. Text operations implemented in the control cause the spelling checker not to function correctly.");
			}
		}
		public override int GetLineIndex(int charIndex) {
			CheckCompatibility();
			return InnerAdapter.GetLineIndex(charIndex);
		}
		public override int GetLineStartPosition(int lineIndex) {
			CheckCompatibility();
			return InnerAdapter.GetLineStartPosition(lineIndex);
		}
		public override int GetLineFinishPosition(int lineIndex) {
			CheckCompatibility();
			return InnerAdapter.GetLineFinishPosition(lineIndex);
		}
		public override Position GetFirstVisibleCharacterPosition() {
			CheckCompatibility();
			return InnerAdapter.GetFirstVisibleCharacterPosition();
		}
		public override Position GetLastVisibleCharacterPosition() {
			CheckCompatibility();
			return InnerAdapter.GetLastVisibleCharacterPosition();
		}
		public override Point GetCharacterLeadingEdge(int index) {
			CheckCompatibility();
			// The inner adapter answers in TextBox coordinates, and the result is translated into
			// the TextEdit's coordinates.
			return InnerEditor.TranslatePoint(InnerAdapter.GetCharacterLeadingEdge(index), Editor);
		}
		public override Point GetCharacterTrailingEdge(int index) {
			CheckCompatibility();
			return InnerEditor.TranslatePoint(InnerAdapter.GetCharacterTrailingEdge(index), Editor);
		}
		public override bool IsCharactersInSameLine(int firstCharIndex, int secondCharIndex) {
			CheckCompatibility();
			return InnerAdapter.IsCharactersInSameLine(firstCharIndex, secondCharIndex);
		}
		public override Position GetPositionFromPoint(Point point) {
			CheckCompatibility();
			// This is the reverse direction: the incoming TextEdit point is moved into TextBox
			// coordinates before the lookup.
			return InnerAdapter.GetPositionFromPoint(Editor.TranslatePoint(point, InnerEditor));
		}
		public override int GetLinesCount() {
			CheckCompatibility();
			return InnerAdapter.GetLinesCount();
		}
	}
}
