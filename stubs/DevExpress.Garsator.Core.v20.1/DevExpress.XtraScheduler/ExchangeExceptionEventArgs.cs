// Stand-in for the control suite's exchange exception event args (absent framework).
namespace DevExpress.XtraScheduler {
	public class ExchangeExceptionEventArgs : System.EventArgs {
	}
}
