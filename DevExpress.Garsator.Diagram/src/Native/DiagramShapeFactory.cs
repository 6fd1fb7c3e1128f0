/*
 * Draws a diagram shape onto a WPF DrawingContext through the SVG renderer. Draw gets an SvgImage
 * in one of two ways. A geometry render element is parsed into SVG using the fill, the pen colour,
 * the pen thickness and the dash pattern. A render element that is already an SvgImage is used as
 * it is. Pen settings are then applied to the image, and it is rendered with a DiagramSvgPalette.
 * That palette swaps the fill and stroke placeholders, and the shape's own background and stroke
 * colour strings, for the given brush and pen brush. GeometrySegment holds a geometry together
 * with its brush and pen.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Native.Text;
using DevExpress.Utils.Svg;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Diagram.Core.Layout.Native;
namespace DevExpress.Garsator.Diagram.Native {
    public static class DiagramShapeFactory {
        public static void Draw(ShapeGeometry shape, DrawingContext context, Brush brush, Pen pen) {
            // ToCoreBrush results are passed through "as SolidColorBrushInfo", so a brush that
            // does not convert to a solid colour reaches the parser as null.
            var svg = shape.RenderElement.Match(geometry => SvgShapeParser.Parse(shape, brush.ToCoreBrush() as SolidColorBrushInfo, pen.Brush.ToCoreBrush() as SolidColorBrushInfo, pen.Thickness, pen.DashStyle.Dashes.ToArray(), pen.DashStyle.Offset), (SvgImage img) => img);
            var palette = new DiagramSvgPalette(brush, pen.Brush, shape.BackgroundColor, shape.StrokeColor);
            // This runs for both branches, so an SvgImage taken as it is also gets the pen's
            // thickness and dashes.
            SvgImageHelper.ApplyPenSetting(svg, pen.Thickness,pen.DashStyle.Dashes , pen.DashStyle.Offset);
            WpfSvgRenderer.DrawToDrawingContext(svg, palette, context, null);
        }
    }
    class DiagramSvgPalette : WpfSvgPalette {
        readonly Brush BackgroundBrush;
        readonly Brush StrokeBrush;
        /// <summary>
        /// These colour strings come from the shape and are matched without regard to case, so
        /// "#FFFFFF" in the shape matches "#ffffff" in the SVG.
        /// </summary>
        readonly string ReplaceBackgroundColor;
        readonly string ReplaceStrokeColor;
        public DiagramSvgPalette(Brush backgroundBrush, Brush strokeBrush, string replaceBackgroundColor, string replaceStrokeColor) {
            BackgroundBrush = backgroundBrush;
            StrokeBrush = strokeBrush;
            ReplaceBackgroundColor = replaceBackgroundColor;
            ReplaceStrokeColor = replaceStrokeColor;
            OverridesThemeColors = true;
        }
        /// <summary>
        /// Sends every colour through ReplaceBrush first. Only a colour that ReplaceBrush does not
        /// report as replaced falls through to the base palette.
        /// </summary>
        protected override bool ReplaceColorCore<T>(string styleName, string actualState, string color, out T result) {
            Brush newBrush;
            if(!ReplaceBrush(styleName, actualState, color, out newBrush)) {
                return base.ReplaceColorCore(styleName, actualState, color, out result);
            }else {
                result = GetResult<T>(newBrush);
                return true;
            }
        }
        public override bool ReplaceBrush(string styleName, string actualState, string color, out Brush result) {
            // The background is tested before the stroke, so if the shape's background and stroke
            // strings are equal, that colour becomes the background brush.
            if(CanReplace("url(fill-id)", color) || CanReplace(ReplaceBackgroundColor, color)) {
                result = BackgroundBrush;
                return true;
            }
            if(CanReplace("url(stroke-id)", color) || CanReplace(ReplaceStrokeColor, color)) {
                result = StrokeBrush;
                return true;
            }
            // Other colours are resolved by the base palette, with T as Brush.
            return base.ReplaceColorCore(styleName, actualState, color, out result);
        }
        bool CanReplace(string colorBrush, string fill) {
            return string.Equals(colorBrush, fill, StringComparison.OrdinalIgnoreCase);
        }
    }
    /// <summary>
    /// An immutable triple of a geometry, its fill brush and its pen.
    /// </summary>
    class GeometrySegment {
        readonly Brush brush;
        readonly Geometry geometry;
        readonly Pen pen;
        public Brush Brush { get { return brush; } }
        public Geometry Geometry { get { return geometry; } }
        public Pen Pen { get { return pen; } }
        public GeometrySegment(Geometry geometry, Brush brush, Pen pen) {
            this.pen = pen;
            this.brush = brush;
            this.geometry = geometry;
        }
    }
}
