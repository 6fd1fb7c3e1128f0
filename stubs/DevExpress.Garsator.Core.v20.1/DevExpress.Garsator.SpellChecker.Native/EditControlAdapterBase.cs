// Stand-in for the spell checker's edit-control adapter base (absent framework).
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpellChecker.Parser;
namespace DevExpress.Garsator.SpellChecker.Native {
    /// <summary>
    /// Only Editor is stored, and IsReadOnly keeps whatever is set. Every other member returns its
    /// type's default value, such as 0, null or false.
    /// </summary>
    public class EditControlAdapterBase : IEditControlAdapter {
        public EditControlAdapterBase(Control editor) {
            Editor = editor;
        }
        public Control Editor { get; }
        public virtual bool IsFocused { get { return default; } }
        public virtual string Text { get { return default; } }
        public virtual bool IsReadOnly { get; set; }
        public virtual int SelectionStart { get { return default; } }
        public virtual int SelectionLength { get { return default; } }
        public virtual int TextLength { get { return default; } }
        public virtual int GetLineIndex(int charIndex) { return default; }
        public virtual int GetLineStartPosition(int lineIndex) { return default; }
        public virtual int GetLineFinishPosition(int lineIndex) { return default; }
        public virtual string GetOriginalText() { return default; }
        public virtual Position GetFirstVisibleCharacterPosition() { return default; }
        public virtual Position GetLastVisibleCharacterPosition() { return default; }
        public virtual Point GetCharacterLeadingEdge(int index) { return default; }
        public virtual Point GetCharacterTrailingEdge(int index) { return default; }
        public virtual bool IsCharactersInSameLine(int firstCharIndex, int secondCharIndex) { return default; }
        public virtual Position GetPositionFromPoint(Point point) { return default; }
        public virtual int ConvertToInnerPosition(int position) { return default; }
        public virtual int GetLinesCount() { return default; }
        protected double GetHorizontalScrollBarHeight() { return default; }
    }
}
