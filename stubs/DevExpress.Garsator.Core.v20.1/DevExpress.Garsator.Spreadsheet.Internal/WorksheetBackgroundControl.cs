// Stand-in for the control suite's worksheet background control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class WorksheetBackgroundControl : System.Windows.Controls.Control {
        public static System.Windows.Point[] CalculateLinearBrushPoints(System.Drawing.Rectangle bounds, double degree) { return default; }
    }
}
