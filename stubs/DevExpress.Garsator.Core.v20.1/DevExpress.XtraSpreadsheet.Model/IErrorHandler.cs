// Stand-in for the control suite's model error handler contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IErrorHandler {
    }
}
