// Stand-in for the scheduler's EditOccurrenceWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void EditOccurrenceWindowShowingEventHandler(object sender, EditOccurrenceWindowShowingEventArgs e);
}
