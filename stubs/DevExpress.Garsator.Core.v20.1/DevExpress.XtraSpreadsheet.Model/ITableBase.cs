// Stand-in for the control suite's table contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface ITableBase {
    }
}
