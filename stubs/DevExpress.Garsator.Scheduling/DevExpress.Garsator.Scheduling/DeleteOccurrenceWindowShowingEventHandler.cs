// Stand-in for the scheduler's DeleteOccurrenceWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void DeleteOccurrenceWindowShowingEventHandler(object sender, DeleteOccurrenceWindowShowingEventArgs e);
}
