// Stand-in for the scheduler engine's exchange exception event arguments (absent framework).
namespace DevExpress.XtraScheduler {
	public class ExchangeExceptionEventArgs : System.EventArgs {
		public ExchangeExceptionEventArgs(System.Exception originalException) { }
		public System.Exception OriginalException { get; set; }
		public bool Handled { get; set; }
	}
}
