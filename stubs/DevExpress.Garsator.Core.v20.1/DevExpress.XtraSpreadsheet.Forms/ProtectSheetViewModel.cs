// Stand-in for the control suite's protect sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ProtectSheetViewModel {
    }
}
