// Stand-in for the control suite's pivot field model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotField {
    }
}
