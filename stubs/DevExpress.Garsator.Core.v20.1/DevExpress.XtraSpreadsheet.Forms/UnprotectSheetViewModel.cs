// Stand-in for the control suite's unprotect sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class UnprotectSheetViewModel {
    }
}
