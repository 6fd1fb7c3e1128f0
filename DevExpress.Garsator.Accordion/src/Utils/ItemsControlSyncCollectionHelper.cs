/*
 * Mirrors an ItemsControl's Items and an ObservableCollection. In unbound mode the collection is
 * the source: its changes are copied into Items with filtering suspended. Otherwise Items is the
 * source, and any direct edit to the collection throws. The locker marks the helper's own writes
 * so they can be told apart from outside edits.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core.Native;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;

namespace DevExpress.Garsator.Accordion.Utils {
	internal class ItemsControlSyncCollectionHelper {
		readonly DevExpress.Garsator.Core.Locker syncLocker = new DevExpress.Garsator.Core.Locker();
		readonly ItemsControl itemsControl;
		readonly ObservableCollection<object> collection;
		readonly bool isUnboundMode;
		readonly bool isVirtualizing;
		const string MessageItemsSourceInUse = "Operation is not valid while ItemsSource is in use. Access and modify elements with ItemsSource instead.";
		public Action UpdateBindableItemsCallback { get; set; }

		public ItemsControlSyncCollectionHelper(ItemsControl itemsControl, ObservableCollection<object> collection) {
			this.itemsControl = itemsControl;
			this.collection = collection;
			isUnboundMode = AccordionHelper.IsUnboundMode(itemsControl);
			isVirtualizing = VirtualizingPanel.GetIsVirtualizing(itemsControl);
			// The initial Reset sync runs before the handlers are attached, so both sides match
			// from the start.
			if (isUnboundMode)
				ItemsCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			else
				ItemsCollectionViewChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			collection.CollectionChanged += ItemsCollectionChanged;
			((INotifyCollectionChanged)itemsControl.Items).CollectionChanged += ItemsCollectionViewChanged;
		}

		public void Destroy() {
			((INotifyCollectionChanged)itemsControl.Items).CollectionChanged -= ItemsCollectionViewChanged;
			collection.CollectionChanged -= ItemsCollectionChanged;
			// Handlers are detached first, so this Clear does not trip the bound-mode check.
			if (!isUnboundMode)
				collection.Clear();
		}
		void ItemsCollectionViewChanged(object sender, NotifyCollectionChangedEventArgs e) {
			syncLocker.DoLockedAction(() => {
				// With virtualization on in bound mode nothing is copied, not even the initial
				// Reset.
				if (!isUnboundMode && !isVirtualizing) {
					SyncCollectionHelper.SyncCollection(e, collection, itemsControl.Items, x => x);
					// Runs after each mirrored change while the lock is still held, and is skipped
					// when the callback is null.
					UpdateBindableItemsCallback.Do(x => x());
				}
			});
		}
		void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// The lock is held only while ItemsCollectionViewChanged writes. Any other bound-mode
			// change to the collection is therefore an outside edit and is rejected.
			if (!isUnboundMode && !syncLocker.IsLocked)
				throw new InvalidOperationException(MessageItemsSourceInUse);
			if (isUnboundMode)
				AccordionHelper.DoActionWithoutFilter(itemsControl.Items, x => {
					// Items is compared with the collection, with filtering off, before syncing.
					// When they already match, no write is made.
					if (!ListHelper.AreEqual(x.Cast<object>().ToArray(), collection))
						SyncCollectionHelper.SyncCollection(e, x, collection, item => item);
				});
		}
	}
}
