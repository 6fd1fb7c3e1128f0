// Stand-in for the control suite's cell range model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class CellRange {
    }
}
