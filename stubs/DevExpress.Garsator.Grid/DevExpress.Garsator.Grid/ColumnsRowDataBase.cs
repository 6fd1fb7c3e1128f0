// Stand-in for the control suite's row data with columns (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public abstract class ColumnsRowDataBase : DependencyObject {
		internal DevExpress.Garsator.Grid.Native.DataTreeBuilder treeBuilder;
		public DataViewBase View { get; }
		public GridColumnData GetCellDataByColumn(ColumnBase column) { return default; }
	}
}
