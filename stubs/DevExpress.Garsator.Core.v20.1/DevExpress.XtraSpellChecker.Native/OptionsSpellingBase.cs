// Stand-in for the spell checker's options base (absent framework).
namespace DevExpress.XtraSpellChecker.Native {
    public class OptionsSpellingBase {
    }
}
