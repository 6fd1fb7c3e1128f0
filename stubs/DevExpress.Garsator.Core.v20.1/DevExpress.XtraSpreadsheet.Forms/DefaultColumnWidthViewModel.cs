// Stand-in for the control suite's default column width dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DefaultColumnWidthViewModel {
    }
}
