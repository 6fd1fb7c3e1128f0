// Stand-in for the control suite's best-fit group row control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BestFitGroupRowControl : ContentControl {
		public BestFitGroupRowControl(GroupRowData rowData, GridGroupSummaryColumnData summaryData, bool isFirstColumn, ColumnBase column) { }
		public void UpdateGroupValuePresenterContent() { }
		public double NullDataDelta() { return default; }
	}
}
