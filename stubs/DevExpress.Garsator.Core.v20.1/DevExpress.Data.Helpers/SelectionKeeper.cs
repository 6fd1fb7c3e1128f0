// Stand-in for the control suite's selection keeper (absent framework).
namespace DevExpress.Data.Helpers {
	public class SelectionKeeper : SelectionKeeperBase {
		public SelectionKeeper(DataController controller) : base(controller) { }
		protected override DevExpress.Data.Selection.SelectedRowsCollection SelectedRows { get { return default; } }
		protected override int SelectionCount { get { return default; } }
	}
}
