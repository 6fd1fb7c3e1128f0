// Stand-in for the control suite's table-like view contract (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid {
	public interface ITableView {
		DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		IList<ColumnBase> ViewportVisibleColumns { get; }
		RowData NewItemRowData { get; }
	}
}
