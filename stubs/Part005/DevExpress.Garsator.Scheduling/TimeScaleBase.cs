// Stand-in for the scheduler's time scale base (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleBase : SchedulerFrameworkComponent, ITimeScale {
		public SchedulerControl Scheduler { get; }
	}
}
