// Stand-in for the spell checker's correction command (absent framework).
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckerCommand {
    }
}
