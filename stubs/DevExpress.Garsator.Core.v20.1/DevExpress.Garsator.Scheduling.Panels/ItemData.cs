// Stand-in for the scheduler's per-element item data accessor, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public static class ItemData {
		public static IItemData GetItemData(DependencyObject element) { return default; }
	}
}
