// Stand-in for the diagram core's SVG shape parser (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Diagram.Core.Native.Text {
    public static class SvgShapeParser {
        public static SvgImage Parse(ShapeGeometry shape, SolidColorBrushInfo fill, SolidColorBrushInfo stroke, double strokeThickness, double[] dashes, double dashOffset) { return default; }
    }
}
