// Stand-in for the control suite's table view attached properties (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public static class TableViewProperties {
		public static FixedStyle GetFixedAreaStyle(DependencyObject element) { return default; }
	}
}
