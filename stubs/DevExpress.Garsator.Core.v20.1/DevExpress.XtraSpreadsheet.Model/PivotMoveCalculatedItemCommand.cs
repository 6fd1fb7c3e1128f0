// Stand-in for the control suite's pivot calculated item move command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotMoveCalculatedItemCommand {
        public PivotMoveCalculatedItemCommand(PivotCache cache, int calculatedItemIndex, int offset, IErrorHandler errorHandler) {
        }
        public void Execute() {
        }
    }
}
