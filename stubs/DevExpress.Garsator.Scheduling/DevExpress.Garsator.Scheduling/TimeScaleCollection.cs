// Stand-in for the scheduler's time scale collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleCollection : SchedulerFrameworkComponentCollection<TimeScaleBase> {
		internal void LoadDefaults() { }
	}
}
