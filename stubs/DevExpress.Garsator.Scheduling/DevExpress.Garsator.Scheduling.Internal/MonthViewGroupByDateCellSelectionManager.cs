// Stand-in for the scheduler's month view cell selection manager for date grouping (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class MonthViewGroupByDateCellSelectionManager : MonthViewCellSelectionManager {
		public MonthViewGroupByDateCellSelectionManager(SchedulerControl scheduler, MonthView view) { }
	}
}
