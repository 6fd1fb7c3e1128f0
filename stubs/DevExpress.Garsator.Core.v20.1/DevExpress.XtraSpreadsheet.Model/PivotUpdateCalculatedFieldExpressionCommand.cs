// Stand-in for the control suite's pivot calculated field update command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotUpdateCalculatedFieldExpressionCommand {
        public PivotUpdateCalculatedFieldExpressionCommand(PivotTable pivotTable, int fieldIndex, string formula, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
