/*
 * Builds a clip geometry for the part of an object that lies inside a page, given in the object's
 * own coordinates.
 */
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class ClipGeometryProvider {
		public static RectangleGeometry GetRectangleGeometry(Rect pageRect, Rect objectRect) {
			Rect intersectionRect = Rect.Intersect(pageRect, objectRect);
			if (intersectionRect.Width <= 0 || intersectionRect.Height <= 0)
				return new RectangleGeometry(Rect.Empty);
			// Shifts into object space: an object at X=-20 with width 50 and a page starting at
			// X=0 give a clip at X=20 with width 30.
			double offsetX = intersectionRect.X - objectRect.X;
			double offsetY = intersectionRect.Y - objectRect.Y;
			Rect rect = new Rect(offsetX, offsetY, intersectionRect.Width, intersectionRect.Height);
			return new RectangleGeometry(rect);
		}
	}
}
