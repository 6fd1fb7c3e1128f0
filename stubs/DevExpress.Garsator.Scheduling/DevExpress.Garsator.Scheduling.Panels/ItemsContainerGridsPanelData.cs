// Stand-in for the scheduler's grids panel shared layout data (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public static class ItemsContainerGridsPanelData {
		public class GlobalItemsSourceManager : ItemsContainerGridPanelData.IItemsSourceManager {
			public GlobalItemsSourceManager(Func<DependencyObject, object> getItemsSourceKey) { }
			public void OnItemsSourceChanged(IList itemsSource) { }
			public void Init(IItemsContainerGridPanel panel, Func<object, ItemsContainerGridPanelData.Position> getPosition, IList itemsSource) { }
			public void GetItemsSourceInfo(IItemsContainerGridPanel panel, out List<ItemsContainerGridPanelData.ItemInfo> orderByRow, out List<int> orderByRowIndexes, out List<ItemsContainerGridPanelData.ItemInfo> orderByRowPlusRowSpan, out List<int> orderByRowPlusRowSpanIndexes) { orderByRow = default; orderByRowIndexes = default; orderByRowPlusRowSpan = default; orderByRowPlusRowSpanIndexes = default; }
		}
	}
}
