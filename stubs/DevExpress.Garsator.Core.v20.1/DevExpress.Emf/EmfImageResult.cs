// Stand-in for the control suite's metafile image result (absent framework).
namespace DevExpress.Emf {
    public class EmfImageResult : DevExpress.XtraSpreadsheet.Model.ImageResult {
        public EmfImageResult(System.Drawing.Image image, object metafile) : base(image, default) {
        }
    }
}
