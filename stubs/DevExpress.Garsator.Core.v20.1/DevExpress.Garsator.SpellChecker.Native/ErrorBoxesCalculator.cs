// Stand-in for the spell checker's underline box calculator (absent framework).
namespace DevExpress.Garsator.SpellChecker.Native {
    public class ErrorBoxesCalculator {
        public static int CompareCoordinates(double value1, double value2) {
            return default;
        }
    }
}
