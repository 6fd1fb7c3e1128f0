/*
 * Holds the collections and rule objects for a Gantt view's calendar and strip lines. WorkdayRule
 * and WorkingTimeRule each pair a RecurrenceBase with either a workday flag or a list of time
 * ranges. The rules are gathered in Freezable collections built on RuleCollectionBase, which
 * raises a change notification when XAML initialization ends. StripLineCollection keeps the view's
 * children in step with its items, attaching or detaching each strip line as a child of the view
 * whenever the collection is edited.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Markup;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
	public sealed class WorkingTimeRuleCollection : RuleCollectionBase<WorkingTimeRule> {
		/// <summary>
		/// The constructor is internal, so only this assembly creates the collection.
		/// </summary>
		internal WorkingTimeRuleCollection() { }
	}
	public sealed class StripLineCollection : ObservableCollection<StripLineBase> {
		private readonly GanttView View;
		/// <summary>
		/// View must be non-null, because every edit below goes through it.
		/// </summary>
		internal StripLineCollection(GanttView view) {
			GuardHelper.ArgumentNotNull(view, nameof(view));
			View = view;
		}
		protected override void InsertItem(int index, StripLineBase item) {
			// The item is stored first, so the collection already contains it when it becomes a
			// child of the view.
			base.InsertItem(index, item);
			(View as Grid.DataViewBase).AddChild(item);
		}
		protected override void RemoveItem(int index) {
			// The item is read before base.RemoveItem, because afterwards the index refers to the
			// next element or is out of range.
			var child = this[index];
			(View as Grid.DataViewBase).RemoveChild(child);
			base.RemoveItem(index);
		}
		protected override void ClearItems() {
			// Children are detached while the items can still be enumerated; after base.ClearItems
			// the loop would see none, and the view would keep them.
			foreach(var child in this)
				(View as Grid.DataViewBase).RemoveChild(child);
			base.ClearItems();
		}
		protected override void SetItem(int index, StripLineBase item) {
			// Replacement detaches the old item before attaching the new one, so the view never
			// holds both for one slot.
			var child = this[index];
			(View as Grid.DataViewBase).RemoveChild(child);
			base.SetItem(index, item);
			(View as Grid.DataViewBase).AddChild(item);
		}
	}
}
namespace DevExpress.Garsator.Gantt {
	using System.Windows;
	public abstract class RuleCollectionBase<TItem> : FreezableCollection<TItem>, ISupportInitialize
		where TItem : Freezable
	{
		/// <summary>
		/// True between BeginInit and EndInit, as reported by the locker's lock state.
		/// </summary>
		internal bool IsInitializing { get { return initializationLocker.IsLocked; } }
		readonly Locker initializationLocker = new Locker();
		internal RuleCollectionBase() {
			// Subscribed once per instance; the handler runs each time the locker raises Unlocked.
			initializationLocker.Unlocked += OnInitializationLockerUnlocked;
		}
		void ISupportInitialize.BeginInit() {
			initializationLocker.Lock();
		}
		void ISupportInitialize.EndInit() {
			initializationLocker.Unlock();
		}
		private void OnInitializationLockerUnlocked(object s, EventArgs e) {
			// WritePostscript raises Freezable's Changed notification, so a change is reported
			// after EndInit.
			WritePostscript();
		}
	}
}
namespace DevExpress.Garsator.Gantt {
	public sealed class WorkdayRuleCollection : RuleCollectionBase<WorkdayRule> {
		internal WorkdayRuleCollection() { }
	}
}
namespace DevExpress.Garsator.Gantt {
	using System.Windows;
	/// <summary>
	/// Recurrence is the content property, so a recurrence written as the element's child in XAML
	/// fills it.
	/// </summary>
	[ContentProperty(nameof(Recurrence))]
	public sealed class WorkdayRule : Freezable<WorkdayRule> {
		public static readonly DependencyProperty RecurrenceProperty;
		public static readonly DependencyProperty IsWorkdayProperty;
		static WorkdayRule() {
			// Recurrence defaults to null and IsWorkday defaults to true.
			var dProperty = DependencyPropertyRegistrator<WorkdayRule>.New()
				.Register(d => d.Recurrence, out RecurrenceProperty, (RecurrenceBase)null)
					.Attributes(Attributes.DXDescription)
				.Register(d => d.IsWorkday, out IsWorkdayProperty, true)
					.Attributes(Attributes.DXDescription)
				;
		}
		[DXDescription("DevExpress.Garsator.Gantt.WorkdayRule,Recurrence")]
		public RecurrenceBase Recurrence {
			get { return (RecurrenceBase)GetValue(RecurrenceProperty); }
			set { SetValue(RecurrenceProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Gantt.WorkdayRule,IsWorkday")]
		public bool IsWorkday {
			get { return (bool)GetValue(IsWorkdayProperty); }
			set { SetValue(IsWorkdayProperty, value); }
		}
	}
}
namespace DevExpress.Garsator.Gantt {
	using System.Windows;
	using System.Windows.Controls;
	[ContentProperty(nameof(Recurrence))]
	public sealed class WorkingTimeRule : Freezable<WorkingTimeRule> {
		public static readonly DependencyProperty RecurrenceProperty;
		public static readonly DependencyProperty WorkingTimeProperty;
		static WorkingTimeRule() {
			// WorkingTime defaults to null and registers a change callback; its TypeConverter lets
			// XAML supply the ranges as a string.
			var dProperty = DependencyPropertyRegistrator<WorkingTimeRule>.New()
				.Register(d => d.Recurrence, out RecurrenceProperty, (RecurrenceBase)null)
					.Attributes(Attributes.DXDescription)
				.Register(d => d.WorkingTime, out WorkingTimeProperty, null, (d, o, n) => d.OnWorkingTimeChanged(o, n))
					.Attributes(Attributes.DXDescription, Attributes.TypeConverter(typeof(TimeSpanRangeList.TimeSpanRangeListTypeConverter)))
				;
		}
		void NotifyWorkingTimeCollectionChange() {
			// WritePreamble checks that this Freezable may be written on the current thread and is
			// not frozen, and WritePostscript raises Changed, so an in-place edit of the range
			// list surfaces as a change of the rule itself.
			WritePreamble();
			WritePostscript();
		}
		/// <summary>
		/// Moves the CollectionChanged subscription from the old list to the new one, for values
		/// that implement INotifyCollectionChanged, so the rule stops listening to a list it no
		/// longer holds; it then reports the change.
		/// </summary>
		void OnWorkingTimeChanged(IEnumerable<TimeSpanRange> oldValue, IEnumerable<TimeSpanRange> newValue) {
			(oldValue as INotifyCollectionChanged).Do(x => x.CollectionChanged -= OnWorkingTimeCollectionChanged);
			(newValue as INotifyCollectionChanged).Do(x => x.CollectionChanged += OnWorkingTimeCollectionChanged);
			NotifyWorkingTimeCollectionChange();
		}
		void OnWorkingTimeCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			NotifyWorkingTimeCollectionChange();
		}
		[DXDescription("DevExpress.Garsator.Gantt.WorkingTimeRule,Recurrence")]
		public RecurrenceBase Recurrence {
			get { return (RecurrenceBase)GetValue(RecurrenceProperty); }
			set { SetValue(RecurrenceProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Gantt.WorkingTimeRule,WorkingTime")]
		[TypeConverter(typeof(TimeSpanRangeList.TimeSpanRangeListTypeConverter))]
		public IEnumerable<TimeSpanRange> WorkingTime {
			get { return (IEnumerable<TimeSpanRange>)GetValue(WorkingTimeProperty); }
			set { SetValue(WorkingTimeProperty, value); }
		}
	}
}
