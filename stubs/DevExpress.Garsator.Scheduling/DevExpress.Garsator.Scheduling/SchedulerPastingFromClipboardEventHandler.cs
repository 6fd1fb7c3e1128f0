// Stand-in for the scheduler's SchedulerPastingFromClipboard event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void SchedulerPastingFromClipboardEventHandler(object sender, SchedulerPastingFromClipboardEventArgs e);
}
