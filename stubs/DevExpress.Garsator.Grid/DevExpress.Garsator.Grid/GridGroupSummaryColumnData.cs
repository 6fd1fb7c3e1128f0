// Stand-in for the control suite's group summary column data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GridGroupSummaryColumnData : GridColumnData {
		public GridGroupSummaryColumnData(RowData rowData) { }
	}
}
