// Stand-in for the control suite's additional row data (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class AdditionalRowData : RowData {
		public void ChangeWholeElement(FrameworkElement element) { }
		public void SetDetailLevel(int detailLevel) { }
	}
}
