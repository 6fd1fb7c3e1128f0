// Stand-in for the control suite's spreadsheet view control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class SpreadsheetViewControl : System.Windows.Controls.Control {
        public GarsatorCellInplaceEditor GetEditor() { return default; }
        public WorksheetControl WorksheetControl { get; set; }
    }
}
