// Stand-in for the control suite's page setup dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PageSetupViewModel {
    }
}
