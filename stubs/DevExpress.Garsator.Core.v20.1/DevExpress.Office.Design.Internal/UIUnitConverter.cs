// Stand-in for the office engine's unit converter for dialogs (absent framework).
using DevExpress.Office;
namespace DevExpress.Office.Design.Internal {
    public class UIUnitConverter {
        public UIUnitConverter(UnitPrecisionDictionary precisions) {
        }
        public object ToUIUnit(int value, DocumentUnit unit) {
            return default;
        }
    }
}
