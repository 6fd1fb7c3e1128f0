// Stand-in for the office engine's layout unit converter (absent framework).
namespace DevExpress.Office.Layout {
    public class DocumentLayoutUnitConverter {
        public int ToModelUnits(int value) {
            return default;
        }
        public int ToLayoutUnits(int value) {
            return default;
        }
    }
}
