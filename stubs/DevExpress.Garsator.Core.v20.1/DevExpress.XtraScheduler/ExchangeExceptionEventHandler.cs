// Stand-in for the scheduler engine's exchange exception event handler (absent framework).
namespace DevExpress.XtraScheduler {
	public delegate void ExchangeExceptionEventHandler(object sender, ExchangeExceptionEventArgs e);
}
