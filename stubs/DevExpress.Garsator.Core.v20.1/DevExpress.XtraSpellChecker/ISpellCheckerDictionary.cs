// Stand-in for the spell checker's dictionary contract (absent framework).
namespace DevExpress.XtraSpellChecker {
    public interface ISpellCheckerDictionary {
    }
}
