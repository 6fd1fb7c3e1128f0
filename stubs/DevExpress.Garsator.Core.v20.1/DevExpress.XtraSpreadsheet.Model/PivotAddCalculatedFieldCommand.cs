// Stand-in for the control suite's pivot calculated field add command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotAddCalculatedFieldCommand {
        public PivotAddCalculatedFieldCommand(PivotTable pivotTable, string name, string formula, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
