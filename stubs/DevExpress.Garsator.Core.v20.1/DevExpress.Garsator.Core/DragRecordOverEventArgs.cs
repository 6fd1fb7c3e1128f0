// Stand-in for the control suite's drag record over event args (absent framework).
namespace DevExpress.Garsator.Core {
	public class DragRecordOverEventArgs : System.EventArgs {
	}
}
