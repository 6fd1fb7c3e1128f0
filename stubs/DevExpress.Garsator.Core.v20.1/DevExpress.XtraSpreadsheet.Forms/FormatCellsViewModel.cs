// Stand-in for the control suite's format cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FormatCellsViewModel {
    }
}
