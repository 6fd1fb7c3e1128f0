// Stand-in for the control suite's tree list node summary row data (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid {
	public class TreeListNodeSummaryRowData : RowData {
		public List<TreeListIndentType> Indents { get; }
	}
}
