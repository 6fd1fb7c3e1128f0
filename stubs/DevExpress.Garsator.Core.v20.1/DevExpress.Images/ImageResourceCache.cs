// Stand-in for the images library's resource cache (absent framework).
using System.IO;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;
namespace DevExpress.Images {
    /// <summary>
    /// Default here is null until assigned, and both lookups always return null; the library's
    /// Default always has an instance and its lookups return the named resources.
    /// </summary>
    public class ImageResourceCache {
        public static ImageResourceCache Default { get; set; }
        public Stream GetResourceByFileName(string fileName, ImageType imageType) {
            return default;
        }
        public SvgImage GetSvgImageByFileNameAndCategory(string fileName, string category) {
            return default;
        }
    }
}
