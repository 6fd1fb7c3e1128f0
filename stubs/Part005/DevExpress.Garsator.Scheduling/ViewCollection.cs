// Stand-in for the scheduler's view collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ViewCollection : SchedulerFrameworkComponentCollection<ViewBase> {
	}
}
