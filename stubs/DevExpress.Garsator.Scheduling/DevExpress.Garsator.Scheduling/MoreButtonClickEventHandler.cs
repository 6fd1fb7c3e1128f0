// Stand-in for the scheduler's MoreButtonClick event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void MoreButtonClickEventHandler(object sender, MoreButtonClickEventArgs e);
}
