// Stand-in for the control suite's best-fit measuring control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BestFitControlBase : ContentControl {
		public BestFitControlBase(DataViewBase view, ColumnBase column) { }
		public ColumnBase Column { get; }
		protected virtual void SetRowData(DataViewBase view) { }
	}
}
