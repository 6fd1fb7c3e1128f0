// Stand-in for the code view's document options (absent framework).
using System.Windows.Media;
using DevExpress.Garsator.CodeView.ColorMaps;
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentOptions {
        Typeface TypeFace { get; }
        double FontSize { get; }
        TextFormattingMode TextFormattingMode { get; }
        string LineBreak { get; }
        bool IsMonoTypeFont { get; }
        double CharWidth { get; }
        double LineHeight { get; }
        IColorFormatMap FormatMap { get; }
        bool Untabify { get; }
        TabMode TabMode { get; }
        int TabSize { get; }
    }
}
