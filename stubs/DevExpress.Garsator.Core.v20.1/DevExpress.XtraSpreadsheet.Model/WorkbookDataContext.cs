// Stand-in for the control suite's workbook formula context (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class WorkbookDataContext {
    }
}
