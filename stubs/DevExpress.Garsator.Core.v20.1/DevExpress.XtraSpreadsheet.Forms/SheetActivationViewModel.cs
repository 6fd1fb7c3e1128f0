// Stand-in for the control suite's sheet activation dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class SheetActivationViewModel {
    }
}
