// Stand-in for the code view's colour format map (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public interface IColorFormatMap {
        ITextRunProperties DefaultProps { get; }
        Color DefaultBackground { get; }
        Color DefaultForeground { get; }
        ITextRunProperties GetTextRun(object key);
    }
}
