// Stand-in for the control suite's standalone row data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class StandaloneRowData : RowData {
	}
}
