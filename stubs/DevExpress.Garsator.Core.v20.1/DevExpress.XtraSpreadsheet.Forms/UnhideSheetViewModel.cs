// Stand-in for the control suite's unhide sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class UnhideSheetViewModel {
    }
}
