// Stand-in for the control suite's grid view base for the grid control (absent framework).
namespace DevExpress.Garsator.Grid {
	public abstract class GridViewBase : DataViewBase {
		public GridControl Grid { get; }
        public event System.EventHandler<CellValueChangedEventArgs> CellValueChanged;
        public void DeleteRow(object arg0) { }
	}
}
