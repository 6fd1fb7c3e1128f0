// Stand-in for the control suite's tree list view (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListView {
	}
}
