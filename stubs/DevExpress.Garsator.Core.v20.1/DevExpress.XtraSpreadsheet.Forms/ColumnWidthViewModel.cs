// Stand-in for the control suite's column width dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ColumnWidthViewModel {
    }
}
