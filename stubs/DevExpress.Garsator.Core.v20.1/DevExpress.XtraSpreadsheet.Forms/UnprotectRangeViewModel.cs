// Stand-in for the control suite's unprotect range dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class UnprotectRangeViewModel {
    }
}
