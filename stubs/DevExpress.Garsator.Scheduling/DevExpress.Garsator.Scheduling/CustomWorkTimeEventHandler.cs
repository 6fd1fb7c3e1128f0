// Stand-in for the scheduler's CustomWorkTime event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CustomWorkTimeEventHandler(object sender, CustomWorkTimeEventArgs e);
}
