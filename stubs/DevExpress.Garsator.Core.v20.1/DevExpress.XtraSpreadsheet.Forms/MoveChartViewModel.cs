// Stand-in for the control suite's move chart dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class MoveChartViewModel {
    }
}
