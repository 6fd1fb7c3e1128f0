// Stand-in for the control suite's list source row keeper (absent framework).
namespace DevExpress.Data.Helpers {
	public class NewListSourceRowKeeper {
		public NewListSourceRowKeeper(DataController controller, ExpandedGroupKeeper groupsKeeper, SelectionKeeper selectionKeeper) { }
		protected virtual void ClearSelection() { }
		protected virtual void RestoreSelection() { }
		protected virtual bool HasSelection { get { return default; } }
		protected virtual void SaveSelection() { }
	}
}
