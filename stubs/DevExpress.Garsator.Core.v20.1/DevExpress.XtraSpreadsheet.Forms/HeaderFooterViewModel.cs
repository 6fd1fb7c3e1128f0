// Stand-in for the control suite's header footer dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class HeaderFooterViewModel {
    }
}
