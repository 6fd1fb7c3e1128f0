// Stand-in for the scheduler's visible intervals changed event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class VisibleIntervalsChangedEventArgs : System.EventArgs {
	}
}
