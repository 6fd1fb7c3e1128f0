// Stand-in for the control suite's image helper (absent framework).
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
namespace DevExpress.Garsator.Core.Native {
    public static class ImageHelper {
        public static BitmapImage CreateImageFromStream(Stream stream) { return default; }
        public static ImageSource CreateImageSource(System.Drawing.Image image) { return default; }
        public static System.Windows.Controls.Image CreatePlatformImage(System.Drawing.Image image) { return default; }
    }
}
