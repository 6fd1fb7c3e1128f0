// Stand-in for the scheduler's base of panels that host one container per item (absent framework).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq.Expressions;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class BaseItemsContainersPanelBase<TChild> : ItemsScrollPanel<TChild> where TChild : FrameworkElement {
		protected BaseItemsContainersPanelBase(Func<object, IList> getItemsSource, Expression<Func<object, IList>> itemsSourcePropertyName) { }
		protected ScrollPanelAggregatorManager aggregator;
		public double ScrollOffset { get; set; }
		protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { }
		protected override void InvalidateMeasureInternal() { }
		protected virtual ItemContainerDataBinder CreateItemDataBinderCore(TChild child, IItemsContainerData data) { return default; }
	}
}
