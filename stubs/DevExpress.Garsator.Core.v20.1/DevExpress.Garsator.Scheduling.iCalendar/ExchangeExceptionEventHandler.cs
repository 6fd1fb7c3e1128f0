// Stand-in for the scheduler's exchange exception event handler, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void ExchangeExceptionEventHandler(object sender, ExchangeExceptionEventArgs e);
}
