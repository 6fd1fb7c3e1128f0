// Stand-in for the scheduler's view collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ViewCollection : SchedulerFrameworkComponentCollection<ViewBase> {
		public int FindIndex(System.Predicate<ViewBase> match) { return default; }
	}
}
