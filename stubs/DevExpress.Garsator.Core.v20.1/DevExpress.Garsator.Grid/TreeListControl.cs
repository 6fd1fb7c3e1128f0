// Stand-in for the control suite's tree list control (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListControl {
	}
}
