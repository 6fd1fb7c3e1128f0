// Stand-in for the control suite's column cell data (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
	public class GridColumnData : DependencyObject {
		public ColumnBase ColumnCore { get; }
	}
}
