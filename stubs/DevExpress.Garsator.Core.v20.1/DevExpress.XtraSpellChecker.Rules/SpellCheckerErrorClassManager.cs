// Stand-in for the spell checker's error class manager (absent framework).
namespace DevExpress.XtraSpellChecker.Rules {
    public class SpellCheckerErrorClassManager {
    }
}
