// Stand-in for the spell checker's custom dictionary (absent framework).
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckerCustomDictionary : SpellCheckerDictionary {
    }
}
