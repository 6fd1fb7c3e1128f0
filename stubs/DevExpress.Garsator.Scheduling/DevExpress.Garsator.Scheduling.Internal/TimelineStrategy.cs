// Stand-in for the scheduler's timeline view strategy (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class TimelineStrategy : TimelineViewStrategyBase {
		public TimelineStrategy(TimelineView view) { }
	}
}
