// Stand-in for the scheduler's CustomAllowPastingFromClipboard event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CustomAllowPastingFromClipboardEventHandler(object sender, CustomAllowPastingFromClipboardEventArgs e);
}
