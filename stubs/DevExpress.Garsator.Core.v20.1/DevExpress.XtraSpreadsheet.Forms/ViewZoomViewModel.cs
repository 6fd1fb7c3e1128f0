// Stand-in for the control suite's view zoom dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ViewZoomViewModel {
    }
}
