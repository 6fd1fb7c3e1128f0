// Stand-in for the scheduler's RecurrenceWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void RecurrenceWindowShowingEventHandler(object sender, RecurrenceWindowShowingEventArgs e);
}
