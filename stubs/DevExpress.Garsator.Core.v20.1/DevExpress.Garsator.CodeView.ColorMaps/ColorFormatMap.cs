// Stand-in for the code view's base colour format map (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public class ColorFormatMap : IColorFormatMap {
        public ITextRunProperties DefaultProps { get; }
        public virtual Color DefaultBackground { get; }
        public virtual Color DefaultForeground { get; }
        public ITextRunProperties GetTextRun(object key) { return default; }
    }
}
