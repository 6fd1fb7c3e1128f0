// Stand-in for the spell checker's character-offset position (absent framework).
namespace DevExpress.XtraSpellChecker.Parser {
    public class IntPosition : Position {
        public IntPosition(int position) {
        }
    }
}
