// Stand-in for the control suite's row state controller (absent framework).
namespace DevExpress.Data.Helpers {
	public class RowStateController {
		public dynamic DetailInfoCollection { get { return default; } }
		public DevExpress.Data.Selection.SelectedRowsCollection CollapsedRows { get; }
	}
}
