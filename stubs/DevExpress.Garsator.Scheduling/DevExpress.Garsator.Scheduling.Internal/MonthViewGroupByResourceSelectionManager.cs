// Stand-in for the scheduler's month view cell selection manager for resource grouping (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class MonthViewGroupByResourceSelectionManager : MonthViewCellSelectionManager {
		public MonthViewGroupByResourceSelectionManager(SchedulerControl scheduler, MonthView view) { }
	}
}
