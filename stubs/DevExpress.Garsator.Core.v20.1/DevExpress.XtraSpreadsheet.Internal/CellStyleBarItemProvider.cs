// Stand-in for the control suite's cell style bar item provider (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class CellStyleBarItemProvider {
        public CellStyleBarItemProvider(ICellStyleBarItemOwner owner) {
        }
        public void ChangeControl(InnerSpreadsheetControl control) {
        }
    }
}
