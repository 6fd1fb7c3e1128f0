// Stand-in for the control suite's image resource helper (absent framework).
namespace DevExpress.Garsator.Core {
    public static class DXImageHelper {
        public static System.Windows.Media.ImageSource GetImageSource(string uri) { return default; }
        public static System.Windows.Media.ImageSource GetImageSource(string id, DevExpress.Utils.Design.ImageSize size, DevExpress.Utils.Design.ImageType type) { return default; }
    }
}
