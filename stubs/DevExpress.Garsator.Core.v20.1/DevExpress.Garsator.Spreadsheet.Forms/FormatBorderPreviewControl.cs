// Stand-in for the control suite's border preview control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FormatBorderPreviewControl : System.Windows.Controls.Control {
        public static void DrawBorder(System.Windows.Media.DrawingContext context, FormatBorderInfo borderInfo, System.Windows.Point start, System.Windows.Point end, int thickness) {
        }
    }
}
