// Stand-in for the scheduler's grouped timeline view strategy (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class ScheduleStrategy : TimelineViewStrategyBase {
		public ScheduleStrategy(TimelineView view) { }
	}
}
