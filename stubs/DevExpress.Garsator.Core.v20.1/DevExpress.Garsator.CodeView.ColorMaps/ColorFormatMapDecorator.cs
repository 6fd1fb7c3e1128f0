// Stand-in for the code view's colour format map decorator base (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public class ColorFormatMapDecorator : IColorFormatMapDecorator {
        public ColorFormatMapDecorator(IColorFormatMap map) { }
        public IColorFormatMap DecoratedMap { get; }
        public ITextRunProperties DefaultProps { get; }
        public Color DefaultBackground { get; }
        public Color DefaultForeground { get; }
        /// <summary>
        /// In this stub, registrations are dropped and lookups give null, unlike the library.
        /// </summary>
        public ITextRunProperties GetTextRun(object key) { return default; }
        protected void RegisterTextRun(object key, Color foreground, Color background = default) { }
    }
}
