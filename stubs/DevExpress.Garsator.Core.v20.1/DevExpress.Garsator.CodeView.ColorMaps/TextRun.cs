// Stand-in for the code view's text run properties value (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public class TextRun : ITextRunProperties {
        public TextRun(Color background, Color foreground, double backgroundOpacity, double foregroundOpacity) { }
        public Brush ForegroundBrush { get; }
        public Brush BackgroundBrush { get; }
        public Color Foreground { get; }
    }
}
