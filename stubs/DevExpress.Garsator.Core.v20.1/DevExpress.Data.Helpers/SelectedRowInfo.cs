// Stand-in for the control suite's saved selected row info (absent framework).
namespace DevExpress.Data.Helpers {
	public struct SelectedRowInfo {
	}
}
