// Stand-in for the control suite's tree list node (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListNode {
	}
}
