// Stand-in for the control suite's column headers data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class HeadersData : ColumnsRowDataBase {
		public GridColumnData GetCellDataByColumn(ColumnBase column, bool createNewIfNotFound, bool useBand) { return default; }
	}
}
