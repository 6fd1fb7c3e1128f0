// Stand-in for the scheduler's scroll panel aggregator manager, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class ScrollPanelAggregatorManager {
	}
}
