// Stand-in for the control suite's row margin control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class RowMarginControl : Control {
		public RowMarginControl(RowData rowData) { }
	}
}
