// Stand-in for the code view's default colours (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public static class DefaultColorFormatMap {
        public static Color Background { get; }
        public static Color Foreground { get; }
    }
}
