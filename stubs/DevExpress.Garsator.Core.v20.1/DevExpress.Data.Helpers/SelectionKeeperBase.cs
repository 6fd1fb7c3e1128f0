// Stand-in for the control suite's selection keeper base (absent framework).
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// Save, Restore and Clear do nothing, and HasSelection and AllowKeepSelection stay false here,
	/// unlike the library, which keeps the selection.
	/// </summary>
	public abstract class SelectionKeeperBase {
		protected SelectionKeeperBase(DataController controller) { }
		protected DataController Controller { get; }
		protected abstract DevExpress.Data.Selection.SelectedRowsCollection SelectedRows { get; }
		protected abstract int SelectionCount { get; }
		public virtual bool AllowKeepSelection { get { return default; } }
		public bool HasSelection { get; }
		protected virtual void RestoreDataRowCore(int controllerRow, int listIndex, object selectionObject) { }
		protected virtual void SaveDataRow(ref SelectedRowInfo info, int listIndex, object selectedObject) { }
		protected virtual void OnRestoreEnd() { }
		public void Clear() { }
		public void Save() { }
		public void Restore() { }
	}
}
