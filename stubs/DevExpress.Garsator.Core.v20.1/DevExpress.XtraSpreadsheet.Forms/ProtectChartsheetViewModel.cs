// Stand-in for the control suite's protect chartsheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ProtectChartsheetViewModel {
    }
}
