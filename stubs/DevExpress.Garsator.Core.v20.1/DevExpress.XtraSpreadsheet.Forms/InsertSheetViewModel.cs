// Stand-in for the control suite's insert sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class InsertSheetViewModel {
    }
}
