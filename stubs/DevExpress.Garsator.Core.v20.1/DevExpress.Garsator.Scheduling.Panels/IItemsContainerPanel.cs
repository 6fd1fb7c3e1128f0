// Stand-in for the scheduler's items container panel contract (absent framework).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public interface IItemsContainerPanel {
		Orientation Orientation { get; set; }
		double ItemMinSize { get; set; }
		bool AllowDifferentItemSize { get; set; }
		bool AutoSize { get; set; }
		double AutoSizeMaxViewport { get; set; }
		double ScrollOffset { get; set; }
		int ItemsCountInGroup { get; set; }
		bool ShowGroupSeparators { get; set; }
		double GroupSeparatorSize { get; set; }
		DataTemplate GroupSeparatorTemplate { get; set; }
	}
}
