// Stand-in for the SVG library's image helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Utils.Svg {
    public static class SvgImageHelper {
        public static void ApplyPenSetting(SvgImage image, double thickness, DoubleCollection dashes, double offset) { }
    }
}
