// Stand-in for the scheduler's request time scale rulers event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class RequestTimeScaleRulersEventArgs : System.EventArgs {
	}
}
