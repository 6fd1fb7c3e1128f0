// Stand-in for the control suite's custom document property dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class CustomDocumentPropertyViewModel {
    }
}
