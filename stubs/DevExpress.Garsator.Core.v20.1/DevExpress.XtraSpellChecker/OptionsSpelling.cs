// Stand-in for the spell checker's options (absent framework).
using DevExpress.XtraSpellChecker.Native;
namespace DevExpress.XtraSpellChecker {
    public class OptionsSpelling : OptionsSpellingBase {
    }
}
