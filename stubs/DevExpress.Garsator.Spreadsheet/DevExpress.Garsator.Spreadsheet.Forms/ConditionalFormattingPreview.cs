// Stand-in for the control suite's conditional formatting preview of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class ConditionalFormattingPreview : System.Windows.Controls.Control {
        public void RefreshPreview() {
        }
    }
}
