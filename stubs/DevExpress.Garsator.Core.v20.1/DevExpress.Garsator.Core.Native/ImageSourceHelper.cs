// Stand-in for the control suite's image source helper (absent framework).
using System;
using System.Windows.Media;

namespace DevExpress.Garsator.Core.Native {
    public static class ImageSourceHelper {
        public static ImageSource GetImageSource(Uri uri) { return default; }
    }
}
