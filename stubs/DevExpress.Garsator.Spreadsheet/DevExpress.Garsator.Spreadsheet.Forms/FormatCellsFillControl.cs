// Stand-in for the control suite's format cells fill control of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FormatCellsFillControl : System.Windows.Controls.UserControl {
        public void UnselectPatternStyle() {
        }
        public static System.Windows.Point GetPosition(System.Windows.UIElement element, System.Windows.UIElement relativeTo) { return default; }
        public void InitializePatternStyleControl() {
        }
        public void ConvertFillSolidPatternStyle() {
        }
    }
}
