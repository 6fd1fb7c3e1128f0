// Stand-in for the control suite's data validation list value (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DataValidationInplaceValue {
    }
}
