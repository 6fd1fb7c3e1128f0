// Stand-in for the control suite's group row data (absent framework).
namespace DevExpress.Garsator.Grid {
	public class GroupRowData : RowData {
	}
}
