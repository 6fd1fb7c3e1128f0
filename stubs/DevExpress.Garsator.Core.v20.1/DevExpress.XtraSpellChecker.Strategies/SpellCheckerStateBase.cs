// Stand-in for the spell checker's state base (absent framework).
namespace DevExpress.XtraSpellChecker.Strategies {
    public class SpellCheckerStateBase {
    }
}
