// Stand-in for the control suite's group summary row data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GroupSummaryRowData : RowData {
		public GroupSummaryRowData(DevExpress.Garsator.Grid.Native.DataTreeBuilder treeBuilder, DevExpress.Garsator.Data.RowHandle rowHandle) { }
		protected virtual bool IsGroupFooter { get { return default; } }
		public double Offset { get; }
		public double GetTreeColumnOffset(ColumnBase column) { return default; }
		protected GridGroupSummaryColumnData SafeGetGroupSummaryColumnData(ColumnBase column) { return default; }
		protected void UpdateGridGroupSummaryData(ColumnBase column, GridGroupSummaryColumnData data) { }
	}
}
