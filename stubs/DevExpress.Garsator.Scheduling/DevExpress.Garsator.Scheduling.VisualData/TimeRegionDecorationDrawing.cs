// Stand-in for the scheduler's time region drawing, which the part's sources lack (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRegionDecorationDrawing {
		public TimeRegionViewModelBase TimeRegion { get; }
		public bool HitTest(Point hitPoint, CellsGridInfo cellsInfo) { return default; }
		public void Draw(DrawingContext dc, CellsGridInfo cellsInfo, Rect viewPort) { }
	}
}
