// Stand-in for the scheduler's view decoration info, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ViewDecorationInfo {
		public CellsLayoutInfo CreateCellsLayout(CellsGridInfo cellsInfo) { return default; }
	}
}
