// Stand-in for the control suite's tree list unbound column data event args (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListUnboundColumnDataEventArgs : System.EventArgs {
	}
}
