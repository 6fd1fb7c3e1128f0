// Stand-in for the scheduler's cells grid calculator, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellsGridCalculator {
		public CellsGridInfo CellsInfo { get; }
		public int Rows { get; set; }
		public int Columns { get; set; }
		public bool HorizontalAutoSize { get; set; }
		public bool VerticalAutoSize { get; set; }
		public double MinItemHeight { get; set; }
		public double MinItemWidth { get; set; }
		public double MaxHorizontalViewPort { get; set; }
		public double MaxVerticalViewPort { get; set; }
		public void Update(Size size) { }
	}
}
