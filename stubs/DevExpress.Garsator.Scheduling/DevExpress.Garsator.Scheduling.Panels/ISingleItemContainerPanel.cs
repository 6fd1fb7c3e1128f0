// Stand-in for the scheduler's single item container panel contract (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface ISingleItemContainerPanel : IScrollPanel {
		Orientation Orientation { get; set; }
		double CellsCount { get; set; }
		double CellMinSize { get; set; }
		bool CellsAutoSize { get; set; }
		double PositionInCells { get; set; }
		double ScrollOffset { get; set; }
	}
}
