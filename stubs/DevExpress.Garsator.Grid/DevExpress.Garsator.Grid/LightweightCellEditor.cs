// Stand-in for the control suite's lightweight cell editor (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class LightweightCellEditor : Control {
		public LightweightCellEditor(CellsControl cellsControl) { }
		public ColumnBase Column { get; }
		public RowData RowData { get; set; }
		protected virtual Style GetActualStyle() { return default; }
		protected virtual void StylePropertyChanged(DependencyProperty property) { }
		protected void UpdateStyle() { }
	}
}
