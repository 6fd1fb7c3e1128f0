// Stand-in for the scheduler's scheduler framework component, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFrameworkComponent {
	}
}
