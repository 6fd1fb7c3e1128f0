// Stand-in for the spell checker's error base (absent framework).
using DevExpress.XtraSpellChecker.Parser;
namespace DevExpress.XtraSpellChecker {
    public class SpellCheckErrorBase {
        public Position StartPosition { get; set; }
        public Position FinishPosition { get; set; }
    }
}
