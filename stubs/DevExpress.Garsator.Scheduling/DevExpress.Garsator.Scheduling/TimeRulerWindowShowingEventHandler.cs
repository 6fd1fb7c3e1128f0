// Stand-in for the scheduler's TimeRulerWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void TimeRulerWindowShowingEventHandler(object sender, TimeRulerWindowShowingEventArgs e);
}
