// Stand-in for the scheduler's RemindersWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void RemindersWindowShowingEventHandler(object sender, RemindersWindowShowingEventArgs e);
}
