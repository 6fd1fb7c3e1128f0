// Stand-in for the scheduler's one-month view cell selection manager for resource grouping, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewGroupByResourceSelectionManager : OneMonthViewCellSelectionManager {
		public OneMonthViewGroupByResourceSelectionManager(SchedulerControl scheduler, OneMonthView view) { }
	}
}
