// Stand-in for the scheduler's GotoDateWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void GotoDateWindowShowingEventHandler(object sender, GotoDateWindowShowingEventArgs e);
}
