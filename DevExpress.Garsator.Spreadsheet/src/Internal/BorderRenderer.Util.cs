/*
 * Maps spreadsheet border line styles to dash data for drawing borders in WPF. LinePatternProvider
 * builds its style-to-float-array table once in a static constructor and then only reads it.
 * PatternBrushProvider makes a new tiling VisualBrush on each call. Each brush tile is a canvas of
 * colored and transparent horizontal segments, and its square viewport is as wide as the segments
 * together. The two classes share no state, and nothing needs to be called in a particular order.
 */
using System.Collections.Generic;
using DevExpress.Export.Xl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class LinePatternProvider {
		/// <summary>
		/// Filled in exactly once by the static constructor before any member runs, and never
		/// changed afterwards.
		/// </summary>
		static Dictionary<XlBorderLineStyle, float[]> patterns;
		static LinePatternProvider() {
			PopulatePatterns();
		}
		/// <summary>
		/// Returns the array stored in the table itself, not a copy, so changes a caller makes show
		/// up in later calls for the same style. A style that isn't in the table gets a new
		/// single-element array {1} on every call.
		/// </summary>
		public static float[] GetPattern(XlBorderLineStyle style) {
			float[] ret = null;
			if (patterns.TryGetValue(style, out ret))
				return ret;
			else
				return new float[] { 1 };
		}
		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each style may appear only once here.
		/// SlantDashDot reuses DashDot's values but gets its own array, because the create method
		/// runs a second time.
		/// </summary>
		static void PopulatePatterns() {
			patterns = new Dictionary<XlBorderLineStyle, float[]>();
			patterns.Add(XlBorderLineStyle.Dashed, CreateDashPattern());
			patterns.Add(XlBorderLineStyle.Dotted, CreateDottedPattern());
			patterns.Add(XlBorderLineStyle.Hair, CreateHairPattern());
			patterns.Add(XlBorderLineStyle.MediumDashed, CreateMediumDashedPattern());
			patterns.Add(XlBorderLineStyle.DashDot, CreateDashDotPattern());
			patterns.Add(XlBorderLineStyle.MediumDashDot, CreateMediumDashDotPattern());
			patterns.Add(XlBorderLineStyle.MediumDashDotDot, CreateMediumDashDotDotPattern());
			patterns.Add(XlBorderLineStyle.SlantDashDot, CreateDashDotPattern());
			patterns.Add(XlBorderLineStyle.DashDotDot, CreateDashDotDotPattern());
		}
		static float[] CreateDashPattern() {
			return new float[] {2,2};
		}
		static float[] CreateDottedPattern() {
			return new float[] { 1,3 };
		}
		static float[] CreateHairPattern() {
			return new float[] { 0,2 };
		}
		static float[] CreateMediumDashedPattern() {
			return new float[] { 7,5 };
		}
		static float[] CreateDashDotPattern() {
			return new float[] { 7,4,2,4 };
		}
		static float[] CreateDashDotDotPattern() {
			return new float[] { 7,4,2,4,2,4 };
		}
		static float[] CreateMediumDashDotPattern() {
			return new float[] { 6,5,1,5 };
		}
		static float[] CreateMediumDashDotDotPattern() {
			return new float[] { 6,5,1,5,1,5 };
		}
	}
	public static class PatternBrushProvider {
		/// <summary>
		/// Styles without a case here, such as Thin or None, return null, so callers must handle a
		/// null brush. MediumDashDot and SlantDashDot draw the same as DashDot, and
		/// MediumDashDotDot draws the same as DashDotDot.
		/// </summary>
		public static Brush GetBrush(XlBorderLineStyle style, Color color) {
			switch (style) {
				case XlBorderLineStyle.Hair:
					return CreateHairBrush(color);
				case XlBorderLineStyle.Dashed:
					return CreateDashedBrush(color);
				case XlBorderLineStyle.MediumDashed:
					return CreateMediumDashedBrush(color);
				case XlBorderLineStyle.Dotted:
					return CreateDottedBrush(color);
				case XlBorderLineStyle.DashDot:
				case XlBorderLineStyle.MediumDashDot:
				case XlBorderLineStyle.SlantDashDot:
					return CreateDashDotBrush(color);
				case XlBorderLineStyle.DashDotDot:
				case XlBorderLineStyle.MediumDashDotDot:
					return CreateDashDotDotBrush(color);
			}
			return null;				
		}
		static Brush CreateHairBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(1, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			// The transparent segment draws nothing but widens the canvas's content bounds to
			// cover the gap. A VisualBrush's default viewbox is those bounds, so without this
			// segment the colored stroke alone would be stretched across the whole tile and the
			// gap would vanish.
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(1, 0), new Point(2, 0));
			canvas.Children.Add(path1);
			// The tile is 2 units wide: the colored segment covers 0 to 1 and the transparent one
			// covers 1 to 2, so half of each repeat is drawn.
			VisualBrush brush = CreateBrush(new Rect(0, 0, 2, 2));
			brush.Visual = canvas;
			return brush;
		}
		static Brush CreateDashedBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(3, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(3, 0), new Point(4, 0));
			canvas.Children.Add(path1);
			// Example: the colored segment covers 0 to 3 and the gap covers 3 to 4. With Fill
			// stretching those bounds onto the 4 by 4 tile, each repeat is three units of color
			// followed by one unit of gap.
			VisualBrush brush = CreateBrush(new Rect(0, 0, 4, 4));
			brush.Visual = canvas;
			return brush;
		}
		static Brush CreateMediumDashedBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(9, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(9, 0), new Point(12, 0));
			canvas.Children.Add(path1);
			VisualBrush brush = CreateBrush(new Rect(0, 0, 12, 12));
			brush.Visual = canvas;
			return brush;
		}
		static Brush CreateDottedBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(2, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(2, 0), new Point(4, 0));
			canvas.Children.Add(path1);
			VisualBrush brush = CreateBrush(new Rect(0, 0, 4, 4));
			brush.Visual = canvas;
			return brush;
		}
		static Brush CreateDashDotBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			// Frozen before it is assigned to two paths, so the shared brush can no longer be
			// modified.
			scb.Freeze();
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(9, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(9, 0), new Point(12, 0));
			canvas.Children.Add(path1);
			Path path2 = new Path();
			path2.Stroke = scb;
			path2.Data = new LineGeometry(new Point(12, 0), new Point(15, 0));
			canvas.Children.Add(path2);
			Path path3 = new Path();
			path3.Stroke = Brushes.Transparent;
			path3.Data = new LineGeometry(new Point(15, 0), new Point(18, 0));
			canvas.Children.Add(path3);
			// Segments run 0–9 colored, 9–12 gap, 12–15 colored and 15–18 gap, and these add up to
			// the 18-unit tile width.
			VisualBrush brush = CreateBrush(new Rect(0, 0, 18, 18));
			brush.Visual = canvas;
			return brush;
		}
		static Brush CreateDashDotDotBrush(Color color) {
			Canvas canvas = new Canvas();
			Path path = new Path();
			SolidColorBrush scb = new SolidColorBrush(color);
			scb.Freeze();
			path.Stroke = scb;
			path.Data = new LineGeometry(new Point(0, 0), new Point(9, 0));
			canvas.Children.Add(path);
			Path path1 = new Path();
			path1.Stroke = Brushes.Transparent;
			path1.Data = new LineGeometry(new Point(9, 0), new Point(12, 0));
			canvas.Children.Add(path1);
			Path path2 = new Path();
			path2.Stroke = scb;
			path2.Data = new LineGeometry(new Point(12, 0), new Point(15, 0));
			canvas.Children.Add(path2);
			Path path3 = new Path();
			path3.Stroke = Brushes.Transparent;
			path3.Data = new LineGeometry(new Point(15, 0), new Point(18, 0));
			canvas.Children.Add(path3);
			Path path4 = new Path();
			path4.Stroke = scb;
			path4.Data = new LineGeometry(new Point(18, 0), new Point(21, 0));
			canvas.Children.Add(path4);
			Path path5 = new Path();
			path5.Stroke = Brushes.Transparent;
			path5.Data = new LineGeometry(new Point(21, 0), new Point(24, 0));
			canvas.Children.Add(path5);
			// This tile adds a second colored segment (18–21) and its gap (21–24), so the pattern
			// repeats every 24 units.
			VisualBrush brush = CreateBrush(new Rect(0, 0, 24, 24));
			brush.Visual = canvas;
			return brush;
		}
		/// <summary>
		/// Absolute viewport units make the tile size a fixed number of units instead of a fraction
		/// of the painted area, so the dash spacing stays the same on short and long borders. Tile
		/// mode repeats the square in both directions.
		/// </summary>
		static VisualBrush CreateBrush(Rect viewPort) {
			VisualBrush brush = new VisualBrush();
			brush.TileMode = TileMode.Tile;
			brush.Stretch = Stretch.Fill;
			brush.Viewport = viewPort;
			brush.ViewportUnits = BrushMappingMode.Absolute;
			return brush;
		}
	}
}
