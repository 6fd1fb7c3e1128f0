// Stand-in for the control suite's document properties dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DocumentPropertiesViewModel {
    }
}
