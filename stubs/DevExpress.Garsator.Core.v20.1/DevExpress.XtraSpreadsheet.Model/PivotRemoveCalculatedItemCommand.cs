// Stand-in for the control suite's pivot calculated item removal command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotRemoveCalculatedItemCommand {
        public PivotRemoveCalculatedItemCommand(PivotCache cache, int calculatedItemIndex, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
