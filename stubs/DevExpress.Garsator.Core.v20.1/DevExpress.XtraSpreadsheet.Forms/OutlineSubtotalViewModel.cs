// Stand-in for the control suite's outline subtotal dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class OutlineSubtotalViewModel {
    }
}
