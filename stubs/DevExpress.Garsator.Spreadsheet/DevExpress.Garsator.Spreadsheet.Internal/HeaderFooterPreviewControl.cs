// Stand-in for the control suite's header/footer preview control of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class HeaderFooterPreviewControl : System.Windows.Controls.Control {
        public void ShowPreview() {
        }
    }
}
