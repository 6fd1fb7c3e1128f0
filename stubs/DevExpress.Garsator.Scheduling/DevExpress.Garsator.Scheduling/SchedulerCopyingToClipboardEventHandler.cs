// Stand-in for the scheduler's SchedulerCopyingToClipboard event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void SchedulerCopyingToClipboardEventHandler(object sender, SchedulerCopyingToClipboardEventArgs e);
}
