// Stand-in for the control suite's pivot calculated field removal command (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotRemoveCalculatedFieldCommand {
        public PivotRemoveCalculatedFieldCommand(PivotCache cache, int fieldIndex, IErrorHandler errorHandler) {
        }
        public bool Execute() { return default; }
    }
}
