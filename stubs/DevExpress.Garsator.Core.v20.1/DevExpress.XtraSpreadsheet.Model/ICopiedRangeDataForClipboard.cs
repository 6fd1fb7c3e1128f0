// Stand-in for the control suite's copied range clipboard data contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface ICopiedRangeDataForClipboard {
    }
}
