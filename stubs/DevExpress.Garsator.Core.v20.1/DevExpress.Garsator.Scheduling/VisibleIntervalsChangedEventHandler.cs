// Stand-in for the scheduler's visible intervals change event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void VisibleIntervalsChangedEventHandler(object sender, VisibleIntervalsChangedEventArgs e);
}
