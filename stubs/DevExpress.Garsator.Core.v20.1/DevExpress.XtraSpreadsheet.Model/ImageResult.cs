// Stand-in for the control suite's rendered image result (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class ImageResult {
        public ImageResult(System.Drawing.Image image, System.Drawing.Rectangle bounds) {
        }
    }
}
