// Stand-in for the code view's theme-aware colour format map base (absent framework).
using System;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public class ThemingFormatMap : ColorFormatMapDecorator, IThemingFormatMap {
        public ThemingFormatMap(IColorFormatMap map) : base(map) { }
        public virtual string CurrentTheme { get; set; }
        public IColorFormatMap CurrentMap { get; }
        public void DecorateDarkMaps(Func<string, IColorFormatMap, IColorFormatMap> decorate) { }
    }
}
