// Stand-in for the scheduler's item data of a container panel, which the part's sources lack (absent framework).
using System;
using System.Collections;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ItemsContainerData : ItemData, IItemsContainerData {
		public ItemsContainerData(Func<object, IList> getItemsSource, string itemsSourcePropertyName) { }
	}
}
