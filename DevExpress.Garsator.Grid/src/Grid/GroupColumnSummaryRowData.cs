/*
 * Group summary row data shown beside a group row rather than in a group footer, since
 * IsGroupFooter returns false.
 */
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Data;

namespace DevExpress.Garsator.Grid {
	public class GroupColumnSummaryRowData : GroupSummaryRowData {
		public GroupColumnSummaryRowData(DataTreeBuilder treeBuilder, RowHandle rowHandle)
			: base(treeBuilder, rowHandle) {
		}
		protected override bool IsGroupFooter { get { return false; } }
	}
}
