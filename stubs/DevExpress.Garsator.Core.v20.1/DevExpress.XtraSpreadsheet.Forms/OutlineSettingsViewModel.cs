// Stand-in for the control suite's outline settings dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class OutlineSettingsViewModel {
    }
}
