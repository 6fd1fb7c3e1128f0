// Stand-in for the scheduler's grid items container panel contract (absent framework).
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerGridPanel : IItemsScrollPanel, IScrollPanel {
		Orientation Orientation { get; set; }
		double ItemMinSize { get; set; }
		bool AutoSize { get; set; }
		double ScrollOffset { get; set; }
		double RowsCount { get; set; }
		double ColumnsCount { get; set; }
		bool DeferredRendering { get; set; }
		int DeferredRenderingRange { get; set; }
		bool IsOpacityAnimationEnabled { get; set; }
		bool AllowScroll { get; set; }
		DoubleAnimation OpacityAnimation { get; set; }
	}
}
