// Stand-in for the scheduler's exchange exception event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class ExchangeExceptionEventArgs : System.EventArgs {
	}
}
