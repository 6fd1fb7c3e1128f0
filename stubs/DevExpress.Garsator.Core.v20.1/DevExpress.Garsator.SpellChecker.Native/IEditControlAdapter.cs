// Stand-in for the spell checker's edit-control adapter contract (absent framework).
using System.Windows;
using DevExpress.XtraSpellChecker.Parser;
namespace DevExpress.Garsator.SpellChecker.Native {
    public interface IEditControlAdapter {
        bool IsFocused { get; }
        int GetLineIndex(int charIndex);
        int GetLineStartPosition(int lineIndex);
        int GetLineFinishPosition(int lineIndex);
        Position GetFirstVisibleCharacterPosition();
        Position GetLastVisibleCharacterPosition();
        Point GetCharacterLeadingEdge(int index);
        Point GetCharacterTrailingEdge(int index);
        bool IsCharactersInSameLine(int firstCharIndex, int secondCharIndex);
        Position GetPositionFromPoint(Point point);
        int GetLinesCount();
    }
}
