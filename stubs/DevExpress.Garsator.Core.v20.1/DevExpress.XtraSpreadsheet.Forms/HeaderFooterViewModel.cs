// Stand-in for the control suite's header footer dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class HeaderFooterViewModel {
        public HeaderFooterViewModel(PageSetupViewModel viewModel) {
        }
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public bool IsUpdateAllowed { get; set; }
    }
}
