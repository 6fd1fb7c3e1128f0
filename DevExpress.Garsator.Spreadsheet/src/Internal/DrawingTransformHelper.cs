/*
 * Turns a shape's rotation and flip settings into a matrix that mirrors and rotates an element
 * about the centre of its bounds; the overloads reduce a Transform2D to plain values, and
 * ApplyTransform sets the result as the element's render transform.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Drawing;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class DrawingTransformHelper {
		public static void ApplyTransform(UIElement child, Rect bounds, Transform2D transform2D) {
			Matrix matrix = GetTransformMatrix(bounds, transform2D);
			child.RenderTransform = new MatrixTransform(matrix);
		}
		public static Matrix GetTransformMatrix(Rect bounds, Transform2D transform2D) {
			double rotationAngle = transform2D.GetRotationAngleInDegrees();
			return GetTransformMatrix(bounds, rotationAngle, transform2D.FlipH, transform2D.FlipV);
		}
		public static Matrix GetTransformMatrix(Rect bounds, double rotationAngle, bool flipH, bool flipV) {
			// The centre uses only width and height, so it lies in the element's local space and
			// ignores where the bounds sit.
			Point center = new Point(bounds.Width / 2, bounds.Height / 2);
			return GetTransformMatrix(center, rotationAngle, flipH, flipV);
		}
		public static Matrix GetTransformMatrix(Point center, double rotationAngle, bool flipH, bool flipV) {
			Matrix result = new Matrix();
			result.ScaleAt(flipH ? -1: 1, flipV ? -1: 1, center.X, center.Y);
			result.RotateAt(rotationAngle, center.X, center.Y);
			return result;
		}
	}
}
