// Stand-in for the control suite's format picture dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FormatPictureViewModel {
    }
}
