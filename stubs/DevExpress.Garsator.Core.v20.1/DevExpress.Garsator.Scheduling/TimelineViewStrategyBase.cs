// Stand-in for the scheduler's timeline view strategy base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimelineViewStrategyBase {
	}
}
