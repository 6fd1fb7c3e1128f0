// Stand-in for the control suite's page setup dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PageSetupViewModel {
        public System.Collections.IEnumerable FooterDisplayValues { get; set; }
        public System.Collections.IEnumerable HeaderDisplayValues { get; set; }
        public void UpdateHeaderFooter(HeaderFooterViewModel viewModel) {
        }
    }
}
