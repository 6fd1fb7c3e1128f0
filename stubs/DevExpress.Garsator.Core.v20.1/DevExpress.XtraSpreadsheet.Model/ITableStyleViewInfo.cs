// Stand-in for the control suite's table style preview info contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface ITableStyleViewInfo {
    }
}
