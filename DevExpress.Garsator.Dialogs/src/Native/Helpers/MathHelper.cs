/*
 * Size extensions that turn a size into a point with the same coordinates and scale width and
 * height, either by one factor or per axis.
 */
using System.Windows;

namespace DevExpress.Garsator.Dialogs.Native.Helpers {
	public static class MathHelper {
		public static Point ToPoint(this Size size) {
			return new Point(size.Width, size.Height);
		}
		public static Size ScaleSize(this Size size, double scale) {
			return new Size(size.Width * scale, size.Height * scale);
		}
		/// <summary>
		/// The point's X scales the width and Y the height, e.g. 100x50 with (2, 0.5) gives 200x25.
		/// </summary>
		public static Size ScaleSize(this Size size, Point scalePoint) {
			return ScaleSize(size, scalePoint.X, scalePoint.Y);
		}
		public static Size ScaleSize(this Size size, double scaleX, double scaleY) {
			return new Size(size.Width * scaleX, size.Height * scaleY);
		}
	}
}
