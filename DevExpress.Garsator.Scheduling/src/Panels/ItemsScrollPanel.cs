/*
 * Builds an abstract scrolling panel that turns items of an IList source into child elements,
 * applies the shared item style and content template to them, and listens weakly to the source's
 * collection changes. Subclasses create the children, react to collection changes and decide how
 * to invalidate measure; CreateChild ties item data and a binder to a new child before its
 * properties are initialized. Children are tracked through UIElementCollectionWrapper, which keeps
 * its own ordered list over the panel's Children, so the logical order can differ from the visual
 * collection. The Measured event is raised after every measure pass.
 */
using System;
using System.Collections;
using System.Windows;
using DevExpress.Mvvm.Native;
using System.Windows.Controls;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class ItemsScrollPanel<TChild> : ScrollPanelBase, IItemsScrollPanel, IWeakEventListener where TChild : FrameworkElement {
		public static readonly DependencyProperty ItemsSourceProperty;
		public static readonly DependencyProperty ItemStyleProperty;
		public static readonly DependencyProperty ItemContentTemplateProperty;
		public static readonly DependencyProperty ItemContentTemplateSelectorProperty;
		static ItemsScrollPanel() {
			// A new ItemsSource invalidates measure; style and template changes instead re-run
			// their initializer on each child already present.
			var dependencyPropertyRegistrator = DependencyPropertyRegistrator<ItemsScrollPanel<TChild>>.New().
				Register(x => x.ItemsSource, out ItemsSourceProperty, (IList)null, (x, oldValue, newValue) => x.OnItemsSourceChanged(oldValue, newValue), FrameworkPropertyMetadataOptions.AffectsMeasure).
				Register(x => x.ItemStyle, out ItemStyleProperty, (Style)null, (x, oldValue, newValue) => x.UpdateChildProperties(x.InitItemStyle)).
				Register(x => x.ItemContentTemplate, out ItemContentTemplateProperty, (DataTemplate)null, (x, oldValue, newValue) => x.UpdateChildProperties(x.InitItemContentTemplateAndContentTemplateSelector)).
				Register(x => x.ItemContentTemplateSelector, out ItemContentTemplateSelectorProperty, (System.Windows.Controls.DataTemplateSelector)null, (x, oldValue, newValue) => x.UpdateChildProperties(x.InitItemContentTemplateAndContentTemplateSelector));
		}
		protected ItemsScrollPanel() {
			// The wrapper starts empty, so it tracks only children added or connected through it.
			ChildrenCore = new UIElementCollectionWrapper<TChild>(Children, null);
		}
		protected internal UIElementCollectionWrapper<TChild> ChildrenCore { get; private set; }
		public IList ItemsSource {
			get { return (IList)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public Style ItemStyle {
			get { return (Style)GetValue(ItemStyleProperty); }
			set { SetValue(ItemStyleProperty, value); }
		}
		public DataTemplate ItemContentTemplate {
			get { return (DataTemplate)GetValue(ItemContentTemplateProperty); }
			set { SetValue(ItemContentTemplateProperty, value); }
		}
		public System.Windows.Controls.DataTemplateSelector ItemContentTemplateSelector {
			get { return (System.Windows.Controls.DataTemplateSelector)GetValue(ItemContentTemplateSelectorProperty); }
			set { SetValue(ItemContentTemplateSelectorProperty, value); }
		}
		public event EventHandler Measured;
		protected abstract TChild CreateChildCore();
		/// <summary>
		/// With null data the child gets no item data or binder but still receives style and
		/// template.
		/// </summary>
		protected TChild CreateChild(IItemData data) {
			var result = CreateChildCore();
			if(data != null) {
				ItemData.SetItemData(result, data);
				data.SetDataBinder(CreateItemDataBinder(result, data));
			}
			InitChildProperties(result);
			return result;
		}
		protected virtual IItemData CreateItemData() {
			return new ItemData();
		}
		/// <summary>
		/// Clears the data attached by CreateChild; the child itself stays in the panel.
		/// </summary>
		protected virtual void ClearChild(TChild child) {
			var itemData = ItemData.GetItemData(child);
			itemData.Clear();
		}
		protected virtual ItemDataBinder CreateItemDataBinder(TChild child, IItemData data) {
			return new ItemDataBinder(child, data, true);
		}
		protected void UpdateChildProperties(Action<TChild> updateChild) {
			foreach(var child in ChildrenCore)
				updateChild(child);
		}
		/// <summary>
		/// Style and template are assigned only when set, so a child keeps its own values while
		/// both are null.
		/// </summary>
		protected virtual void InitChildProperties(TChild child) {
			if(ItemStyle != null)
				InitItemStyle(child);
			if(ItemContentTemplate != null || ItemContentTemplateSelector != null)
				InitItemContentTemplateAndContentTemplateSelector(child);
		}
		void InitItemStyle(TChild child) {
			child.Style = ItemStyle;
		}
		/// <summary>
		/// Both template properties are written together, so clearing one on the panel clears it on
		/// each child too; a child that is neither a ContentPresenter nor a ContentControl throws.
		/// </summary>
		void InitItemContentTemplateAndContentTemplateSelector(TChild child) {
			var presenter = child as ContentPresenter;
			if(presenter != null) {
				presenter.ContentTemplate = ItemContentTemplate;
				presenter.ContentTemplateSelector = ItemContentTemplateSelector;
				return;
			}
			var control = child as ContentControl;
			if(control != null) {
				control.ContentTemplate = ItemContentTemplate;
				control.ContentTemplateSelector = ItemContentTemplateSelector;
				return;
			}
			throw new InvalidOperationException();
		}
		/// <summary>
		/// Only the tracked order changes; Children keeps its order, and a child missing from
		/// newOrder stays in Children but is no longer tracked.
		/// </summary>
		protected void SortChildrenCoreCollection(IEnumerable<TChild> newOrder) {
			ChildrenCore = new UIElementCollectionWrapper<TChild>(Children, newOrder);
		}
		/// <summary>
		/// The weak event manager keeps the source from holding the panel alive; the as-cast yields
		/// null for lists that do not raise change notifications, so those are not subscribed.
		/// </summary>
		protected virtual void OnItemsSourceChanged(IList oldValue, IList newValue) {
			(oldValue as INotifyCollectionChanged).Do(x => CollectionChangedEventManager.RemoveListener(x, this));
			(newValue as INotifyCollectionChanged).Do(x => CollectionChangedEventManager.AddListener(x, this));
		}
		/// <summary>
		/// Returning false tells the weak event system the event was not handled.
		/// </summary>
		bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e) {
			if(managerType != typeof(CollectionChangedEventManager))
				return false;
			else {
				OnItemsSourceCollectionChanged(sender, (NotifyCollectionChangedEventArgs)e);
				return true;
			}
		}
		protected abstract void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e);
		/// <summary>
		/// Handlers run once base measure has finished, on each measure pass.
		/// </summary>
		protected override Size MeasureOverride(Size avSize) {
			var resultSize = base.MeasureOverride(avSize);
			if(Measured != null)
				Measured(this, EventArgs.Empty);
			return resultSize;
		}
		void IItemsScrollPanel.InvalidateMeasureInternal() {
			InvalidateMeasureInternal();
		}
		protected abstract void InvalidateMeasureInternal();
		/// <summary>
		/// Without autoSize the available size is ignored and every item gets its minimum size.
		/// </summary>
		protected static double GetNormalizedSize(double itemMinSize, double avSize, double childsCount, double childIndex, bool autoSize) {
			if(autoSize)
				return RotatablePanelBase.StretchHelper.GetStretchedSize(itemMinSize, avSize, childsCount, childIndex);
			else
				return itemMinSize;
		}
		/// <summary>
		/// Example: avSize 300, 4 children, min 50, autoSize gives max(50, 75) = 75; with infinite
		/// avSize the quotient is infinite and the result falls back to 50; with 0 children it
		/// stays 50.
		/// </summary>
		protected static double GetNormalizedCommonSize(double avSize, double childsCount, double itemMinSize, bool autoSize) {
			var normalizedCommonSize = itemMinSize;
			if(autoSize)
				normalizedCommonSize = Math.Max(normalizedCommonSize, childsCount != 0 ? avSize / childsCount : 0);
			if(double.IsPositiveInfinity(normalizedCommonSize))
				normalizedCommonSize = itemMinSize;
			return normalizedCommonSize;
		}
		/// <summary>
		/// Keeps an ordered list of elements alongside the underlying collection: Add, Remove and
		/// Clear change both, while Connect and Disconnect change only the ordered list.
		/// </summary>
		public class UIElementCollectionWrapper<T> : IList<T>, IList {
			/// <summary>
			/// The underlying visual collection, which owns the elements.
			/// </summary>
			readonly IList source;
			/// <summary>
			/// The logical order of tracked elements; indexes in this wrapper refer to it, not to
			/// source.
			/// </summary>
			List<T> actual;
			public UIElementCollectionWrapper(IList source, IEnumerable<T> baseItems) {
				this.source = source;
				this.actual = new List<T>();
				if (baseItems != null)
					foreach (var item in baseItems) {
						actual.Add(item);
					}
			}
			public int Count { get { return actual.Count; } }
			public T this[int index] {
				get { return actual[index]; }
				set {
					// Uses the slot of the new value if it is already in the source; otherwise the
					// slot of the item it replaces.
					var sourceIndex = source.IndexOf(value);
					if(sourceIndex < 0)
						sourceIndex = source.IndexOf(actual[index]);
					// The ordered list is updated at the same index, whichever source slot was
					// used.
					source[sourceIndex] = value;
					actual[index] = value;
				}
			}
			/// <summary>
			/// The item must already be in source; only its place in the ordered list is added, and
			/// index -1 appends.
			/// </summary>
			public void Connect(T item, int index = -1) {
				if(!source.Contains(item))
					throw new InvalidOperationException();
				if(index == -1)
					actual.Add(item);
				else
					actual.Insert(index, item);
			}
			/// <summary>
			/// Disconnecting leaves the element in source; it just stops being tracked.
			/// </summary>
			public T Disconnect(int index) {
				var result = actual[index];
				actual.Remove(result);
				return result;
			}
			public T Disconnect(T item) {
				actual.Remove(item);
				return item;
			}
			public void Add(T item) {
				actual.Add(item);
				source.Add(item);
			}
			/// <summary>
			/// The index applies only to the ordered list; in source the item is appended.
			/// </summary>
			public void Insert(int index, T item) {
				actual.Insert(index, item);
				source.Add(item);
			}
			/// <summary>
			/// Source is touched only if the item was tracked.
			/// </summary>
			public bool Remove(T item) {
				var result = actual.Remove(item);
				if(result)
					source.Remove(item);
				return result;
			}
			public void RemoveAt(int index) {
				var item = this[index];
				Remove(item);
			}
			/// <summary>
			/// Only tracked items are removed from source; disconnected elements remain there.
			/// </summary>
			public void Clear() {
				foreach(var item in actual)
					source.Remove(item);
				actual.Clear();
			}
			public bool Contains(T item) {
				return actual.Contains(item);
			}
			public int IndexOf(T item) {
				return actual.IndexOf(item);
			}
			#region dumb implementations
			object System.Collections.IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
			bool System.Collections.IList.IsReadOnly { get { return source.IsReadOnly; } }
			bool System.Collections.IList.IsFixedSize { get { return source.IsFixedSize; } }
			/// <summary>
			/// Returns the item's position in the ordered list, not in source.
			/// </summary>
			int System.Collections.IList.Add(object value) { Add((T)value); return IndexOf((T)value); }
			void System.Collections.IList.Remove(object value) { Remove((T)value); }
			bool System.Collections.IList.Contains(object value) { return Contains((T)value); }
			int System.Collections.IList.IndexOf(object value) { return IndexOf((T)value); }
			void System.Collections.IList.Insert(int index, object value) { Insert(index, (T)value); }
			object System.Collections.ICollection.SyncRoot { get { return source.SyncRoot; } }
			bool System.Collections.ICollection.IsSynchronized { get { return source.IsSynchronized; } }
			void System.Collections.ICollection.CopyTo(Array array, int index) { ((System.Collections.ICollection)actual).CopyTo(array, index); }
			bool ICollection<T>.IsReadOnly { get { return source.IsReadOnly; } }
			void ICollection<T>.CopyTo(T[] array, int arrayIndex) { actual.CopyTo(array, arrayIndex); }
			IEnumerator System.Collections.IEnumerable.GetEnumerator() { return actual.GetEnumerator(); }
			IEnumerator<T> IEnumerable<T>.GetEnumerator() { return actual.GetEnumerator(); }
			#endregion
		}
	}
}
