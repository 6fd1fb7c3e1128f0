// Stand-in for the control suite's cell style (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public abstract class CellStyleBase {
    }
}
