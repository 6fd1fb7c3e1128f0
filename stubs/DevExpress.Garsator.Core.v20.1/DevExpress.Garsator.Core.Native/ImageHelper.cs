// Stand-in for the control suite's platform image helper (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public static class ImageHelper {
        public static System.Windows.Controls.Image CreatePlatformImage(System.Drawing.Image image) { return default; }
    }
}
