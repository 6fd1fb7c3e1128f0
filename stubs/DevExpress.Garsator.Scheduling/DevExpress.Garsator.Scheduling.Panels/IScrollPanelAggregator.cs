// Stand-in for the scheduler's scroll panel aggregator contract (absent framework).
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IScrollPanelAggregator : IScrollPanel {
		IScrollPanel ScrollPanel { get; }
		IEnumerable<IScrollPanel> ScrollPanels { get; }
	}
}
