// Stand-in for the report designer's image loader (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public static class ReportDesignerImageLoader {
        public static ImageSource GetSvgImageSource(string path) { return default; }
    }
}
