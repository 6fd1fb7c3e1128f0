// Stand-in for the scheduler's per-element item data, which the part's sources lack (absent framework).
using System;
using System.Collections;
using System.Windows;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ItemData : IItemData {
		public static IItemData GetItemData(DependencyObject element) { return default; }
		public static void SetItemData(DependencyObject element, IItemData value) { }
		public object Data { get; }
		public int SourceIndex { get; set; }
		public event EventHandler<ValueChangedEventArgs<object>> DataChanged;
		public void SetDataBinder(ItemDataBinder binder) { }
		public void Invalidate(IList itemsSource) { }
		public void SourceChanged() { }
		public void Clear() { }
	}
}
