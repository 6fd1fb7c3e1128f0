/*
 * Exposes ExternalResourceImageLoader through the IExternalResourceImageLoader interface. Each
 * member forwards to the matching static member, so callers can hold an instance in place of the
 * static class.
 */
using System.IO;
using System.Drawing;
using DevExpress.Images;
using DevExpress.Utils.Design;
using DevExpress.Utils.Svg;

namespace DevExpress.IxriVik.Utils
{
    public class ExternalResourceImageLoaderWrapper :IExternalResourceImageLoader
    {
        public bool ImagesIsAvailable {
            get { return ExternalResourceImageLoader.ImagesIsAvailable; }
        }

        public Stream GetResourceStream(string name)
        {
            // Requests ImageType.Image, so SVG streams are reached only through CreateSvgStream on
            // the static class.
            return ExternalResourceImageLoader.GetResourceStream(name, ImageType.Image);
        }

        public Image LoadLargeImage(string imageName)
        {
            return ExternalResourceImageLoader.LoadLargeImage(imageName);
        }

        public Image LoadSmallImage(string imageName)
        {
            return ExternalResourceImageLoader.LoadSmallImage(imageName);
        }

        public SvgImage LoadSvgImage(string name)
        {
            return ExternalResourceImageLoader.LoadSvgImage(name);
        }
        public Image LoadImage(string imageName)
        {
            return ExternalResourceImageLoader.LoadImage(imageName);
        }

    }
}
