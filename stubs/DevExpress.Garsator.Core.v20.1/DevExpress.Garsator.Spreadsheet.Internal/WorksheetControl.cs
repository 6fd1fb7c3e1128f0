// Stand-in for the control suite's worksheet control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class WorksheetControl : System.Windows.Controls.Control {
        public float ScaleFactor { get; set; }
    }
}
