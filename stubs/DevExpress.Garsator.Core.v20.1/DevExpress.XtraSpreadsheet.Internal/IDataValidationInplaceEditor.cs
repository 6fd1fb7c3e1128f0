// Stand-in for the control suite's data validation in-place editor contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface IDataValidationInplaceEditor {
    }
}
