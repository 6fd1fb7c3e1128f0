// Stand-in for the control suite's image loader (absent framework).
using System;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Internal {
    public static class ImageLoader {
        public static byte[] ImageToByteArray(ImageSource source) { return default; }
    }
}
