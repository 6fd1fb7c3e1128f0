// Stand-in for the control suite's selected rows collection (absent framework).
namespace DevExpress.Data.Selection {
	public class SelectedRowsCollection {
		public SelectedRowsCollection(DevExpress.Data.Helpers.RowStateController selectionController) { }
		public int Count { get; }
		protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) { }
		public bool GetRowSelected(int controllerRow) { return default; }
		public void SetRowSelected(int controllerRow, bool selected, object selectionObject) { }
	}
}
