// Stand-in for the printing system's image view modes (absent framework).
namespace DevExpress.XtraPrinting.Drawing {
    public enum ImageViewMode {
        Clip,
        Stretch,
        Zoom
    }
}
