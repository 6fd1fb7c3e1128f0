// Stand-in for the scheduler's items container data binder (absent framework).
using System;
using System.Collections;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ItemContainerDataBinder : ItemDataBinder {
		public ItemContainerDataBinder(FrameworkElement child, IItemsContainerData data, Action<FrameworkElement, IList> setItemsSource, bool setDataContext) : base(child, data, setDataContext) { }
	}
}
