// Stand-in for the code view's theme-aware colour format map (absent framework).
using System;
namespace DevExpress.Garsator.CodeView.ColorMaps {
    public interface IThemingFormatMap : IColorFormatMap {
        IColorFormatMap CurrentMap { get; }
        void DecorateDarkMaps(Func<string, IColorFormatMap, IColorFormatMap> decorate);
    }
}
