// Stand-in for the control suite's tree list node event args (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListNodeEventArgs : System.EventArgs {
	}
}
