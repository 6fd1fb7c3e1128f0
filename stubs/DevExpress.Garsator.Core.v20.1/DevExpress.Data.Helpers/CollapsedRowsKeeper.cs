// Stand-in for the control suite's collapsed rows keeper (absent framework).
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// Every member here is empty or returns a default, so nothing is saved or restored, unlike the
	/// library's keeper.
	/// </summary>
	public class CollapsedRowsKeeper {
		public CollapsedRowsKeeper(DataController controller, bool allowKeepSelection) { }
		protected virtual DevExpress.Data.Selection.SelectedRowsCollection RowStateCollection { get { return default; } }
		protected RowStateController RowStateController { get; }
		protected virtual void SaveRowCore(int controllerRow, object selectedObject) { }
		protected virtual void RestoreCore(object row, int level, object value) { }
		public virtual void RestoreCore(bool clear) { }
		protected int GetRowHandleByObject(object row) { return default; }
	}
}
