// Stand-in for the scheduler's time region filtering event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void FilterTimeRegionEventArgsHandler(object sender, FilterTimeRegionEventArgs e);
}
