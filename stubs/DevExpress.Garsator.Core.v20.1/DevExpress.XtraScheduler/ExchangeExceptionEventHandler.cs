// Stand-in for the control suite's exchange exception event handler (absent framework).
namespace DevExpress.XtraScheduler {
	public delegate void ExchangeExceptionEventHandler(object sender, ExchangeExceptionEventArgs e);
}
