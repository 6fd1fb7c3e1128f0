// Stand-in for the spell checker's background error class manager (absent framework).
using DevExpress.XtraSpellChecker.Rules;
namespace DevExpress.Garsator.SpellChecker.Native {
    public class AsyncSpellCheckerErrorClassManager : SpellCheckerErrorClassManager {
    }
}
