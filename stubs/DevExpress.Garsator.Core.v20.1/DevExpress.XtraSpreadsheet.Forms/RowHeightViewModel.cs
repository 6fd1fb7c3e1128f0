// Stand-in for the control suite's row height dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class RowHeightViewModel {
    }
}
