// Stand-in for the control suite's tree list data controller (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid.TreeList {
	public class TreeListDataController {
		public IEnumerable<DevExpress.Data.Summary.ISummaryItem> TotalSummary { get; }
		public IEnumerable<DevExpress.Garsator.Grid.Native.SortInfo> SortInfo { get; }
	}
}
