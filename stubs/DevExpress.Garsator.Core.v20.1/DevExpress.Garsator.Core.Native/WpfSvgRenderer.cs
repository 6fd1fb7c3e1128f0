// Stand-in for the control suite's WPF SVG renderer (absent framework).
using System;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Svg;
namespace DevExpress.Garsator.Core.Native {
    public static class WpfSvgRenderer {
        /// <summary>
        /// Draws nothing here; the library renders the image into the context.
        /// </summary>
        public static void DrawToDrawingContext(SvgImage image, WpfSvgPalette palette, DrawingContext context, object options) { }
        public static System.Windows.Media.ImageSource CreateImageSource(DevExpress.Utils.Svg.SvgImage image, System.Windows.Size size, object palette, object state, bool autoSize, bool useCache) { return default; }
    }
}
