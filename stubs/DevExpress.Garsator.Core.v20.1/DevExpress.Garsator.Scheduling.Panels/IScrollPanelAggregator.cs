// Stand-in for the scheduler's i scroll panel aggregator, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IScrollPanelAggregator {
	}
}
