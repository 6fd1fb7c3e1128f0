/*
 * Scales rectangles and sizes for horizontally zoomed panels.
 */
using System.Windows;
namespace DevExpress.Garsator.Scheduling.Panels {
	public static class ScalablePanelHelper {
		public static Rect ApplyTransform(Rect src, double offsetX, double scaleX, double offsetY, double scaleY, Size baseSize) {
			// The origin is first moved back by offset times baseSize and then scaled. For
			// example, X 200, base width 800, offsetX 0.25 and scaleX 2 give X 0.
			return new Rect((src.X - baseSize.Width * offsetX) * scaleX, (src.Y - baseSize.Height * offsetY) * scaleY, src.Width * scaleX, src.Height * scaleY);
		}
		public static Size ApplyTransform(Size src, double offsetX, double scaleX, double offsetY, double scaleY) {
			return new Size(src.Width * scaleX, src.Height * scaleY);
		}
	}
}
