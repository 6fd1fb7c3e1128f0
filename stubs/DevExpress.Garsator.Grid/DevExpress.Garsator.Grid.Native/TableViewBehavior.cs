// Stand-in for the control suite's table view behavior (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid.Native {
	public class TableViewBehavior : DataViewBehavior {
		public IList<ColumnBase> FixedLeftVisibleColumns { get; }
		public GridViewInfo ViewInfo { get; }
	}
}
