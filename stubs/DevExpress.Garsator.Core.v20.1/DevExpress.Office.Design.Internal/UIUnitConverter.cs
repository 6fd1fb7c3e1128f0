// Stand-in for the office designer's UI unit converter (absent framework).
using DevExpress.Office;
namespace DevExpress.Office.Design.Internal {
    public class UIUnitConverter {
        public UIUnitConverter(UnitPrecisionDictionary precisions) {
        }
        public object ToUIUnit(int value, DocumentUnit unitType) {
            return default;
        }
    }
}
