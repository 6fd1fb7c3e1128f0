// Stand-in for the scheduler's scheduler freezable component, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class SchedulerFreezableComponent {
	}
}
