// Stand-in for the spell checker's text position (absent framework).
namespace DevExpress.XtraSpellChecker.Parser {
    public abstract class Position {
        public static bool IsGreaterOrEqual(Position first, Position second) {
            return default;
        }
        public static bool IsLessOrEqual(Position first, Position second) {
            return default;
        }
    }
}
