// Stand-in for the scheduler's cell borders drawing, which the part's sources lack (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.VisualData {
	internal class BordersDecorationDrawing {
		public BordersDecorationDrawing(IBordersDrawingProvider provider) { }
		public void Draw(DrawingContext dc, CellsGridInfo cellsInfo, Rect viewPort) { }
	}
}
