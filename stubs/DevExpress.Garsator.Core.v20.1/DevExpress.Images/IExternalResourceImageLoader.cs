// Stand-in for the images library's external resource image loader contract (absent framework).
using System.Drawing;
using System.IO;
using DevExpress.Utils.Svg;
namespace DevExpress.Images {
    public interface IExternalResourceImageLoader {
        bool ImagesIsAvailable { get; }
        Stream GetResourceStream(string name);
        Image LoadLargeImage(string imageName);
        Image LoadSmallImage(string imageName);
        SvgImage LoadSvgImage(string name);
        Image LoadImage(string imageName);
    }
}
