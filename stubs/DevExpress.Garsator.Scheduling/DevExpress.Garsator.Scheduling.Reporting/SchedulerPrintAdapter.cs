// Stand-in for the scheduler's print adapter (absent framework).
namespace DevExpress.Garsator.Scheduling.Reporting {
	public class SchedulerPrintAdapter {
		public SchedulerPrintAdapter(SchedulerControl scheduler) { }
	}
}
