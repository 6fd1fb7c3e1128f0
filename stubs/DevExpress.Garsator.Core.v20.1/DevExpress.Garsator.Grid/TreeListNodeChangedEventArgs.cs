// Stand-in for the control suite's tree list node changed event args (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListNodeChangedEventArgs : System.EventArgs {
	}
}
