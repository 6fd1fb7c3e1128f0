// Stand-in for the control suite's cell data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GridCellData : GridColumnData {
		public RowData RowData { get; }
	}
}
