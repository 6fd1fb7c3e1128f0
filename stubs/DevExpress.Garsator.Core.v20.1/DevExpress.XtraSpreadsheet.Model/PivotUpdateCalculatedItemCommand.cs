// Stand-in for the control suite's pivot calculated item update command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotUpdateCalculatedItemCommand {
        public PivotUpdateCalculatedItemCommand(PivotTable pivotTable, int itemIndex, string formula, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
