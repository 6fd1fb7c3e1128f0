// Stand-in for the code view's text run properties (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView {
    public interface ITextRunProperties {
        Brush ForegroundBrush { get; }
        Brush BackgroundBrush { get; }
        Color Foreground { get; }
    }
}
