// Stand-in for the spell checker's ignore list (absent framework).
using DevExpress.XtraSpellChecker.Parser;
namespace DevExpress.XtraSpellChecker {
    public interface IIgnoreList {
        bool Contains(Position start, Position finish, string word);
    }
}
