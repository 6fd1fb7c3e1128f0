// Stand-in for the printing system's page watermark (absent framework).
using DevExpress.XtraPrinting.Drawing;
namespace DevExpress.XtraPrinting {
    public class Watermark {
        public ImageViewMode ImageViewMode { get; set; }
        public bool ImageTiling { get; set; }
        public virtual void CopyFrom(Watermark watermark) { }
    }
}
