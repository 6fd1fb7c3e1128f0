// Stand-in for the control suite's protected range dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ProtectedRangeViewModel {
    }
}
