// Stand-in for the scheduler's custom work time event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CustomWorkTimeEventArgs : System.EventArgs {
	}
}
