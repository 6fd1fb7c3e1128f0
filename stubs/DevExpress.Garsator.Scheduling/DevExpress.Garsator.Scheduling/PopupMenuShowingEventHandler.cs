// Stand-in for the scheduler's PopupMenuShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
