// Stand-in for the diagram core's shape geometry (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public class ShapeGeometry {
        public DevExpress.Mvvm.Native.Either<object, DevExpress.Utils.Svg.SvgImage> RenderElement { get; }
        public string BackgroundColor { get; }
        public string StrokeColor { get; }
    }
}
