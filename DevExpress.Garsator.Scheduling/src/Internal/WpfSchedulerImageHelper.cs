/*
 * Converts between image bytes and WPF ImageSource objects. Decoding goes through one shared
 * BytesToImageSourceConverter, which is asked for a BitmapImage under the invariant culture.
 * Encoding goes through ImageLoader2.ImageToByteArray.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Scheduling.Internal {
    static class WpfSchedulerImageHelper {
        /// <summary>
        /// A single converter instance, created in the static constructor, serves every call.
        /// </summary>
        static readonly BytesToImageSourceConverter converter;
        static WpfSchedulerImageHelper() {
            converter = new BytesToImageSourceConverter();
        }
        public static ImageSource CreateImageFromBytes(byte[] bytes) {
            return (ImageSource)converter.Convert(bytes, typeof(System.Windows.Media.Imaging.BitmapImage), null, CultureInfo.InvariantCulture);
        }
        public static byte[] GetImageBytes(ImageSource image) {
            return ImageLoader2.ImageToByteArray(image, null, null);
        }
    }
}
