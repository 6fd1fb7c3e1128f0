// Stand-in for the control suite's pivot calculated item add command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotAddCalculatedItemCommand {
        public PivotAddCalculatedItemCommand(PivotTable pivotTable, int fieldIndex, string name, string formula, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
