// Stand-in for the control suite's pivot number format command (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands {
    public class PivotTableNumberFormatCommand {
        public PivotTableNumberFormatCommand(DevExpress.XtraSpreadsheet.ISpreadsheetControl control, int numberFormatIndex) {
        }
        public int NumberFormatIndex { get; set; }
        public void Execute() {
        }
    }
}
