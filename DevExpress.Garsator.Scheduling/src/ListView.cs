/*
 * A scheduler view that lists appointments instead of laying them out on a time grid. It exposes
 * styles for the grid, the table view and each column as dependency properties, plus two flags
 * that decide whether changed and deleted occurrences are listed. Layout appointments come
 * straight from the scheduler's items, filtered by type, visible resources and the scheduler
 * filter, over one interval that spans every representable date. The visible intervals are rebuilt
 * from the spans of all appointments when the binding is created or an interval update arrives,
 * and after an update the selection is refreshed against them.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
using DevExpress.Garsator.Scheduling.Drawing;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Drawing.Native;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Input;
namespace DevExpress.Garsator.Scheduling {
	public class ListView : ListViewBase {
		public static readonly DependencyProperty GridControlStyleProperty;
		public static readonly DependencyProperty TableViewStyleProperty;
		public static readonly DependencyProperty ColumnStyleTypeProperty;
		public static readonly DependencyProperty ColumnStyleSubjectProperty;
		public static readonly DependencyProperty ColumnStyleLocationProperty;
		public static readonly DependencyProperty ColumnStyleStatusProperty;
		public static readonly DependencyProperty ColumnStyleLabelProperty;
		public static readonly DependencyProperty ColumnStyleStartProperty;
		public static readonly DependencyProperty ColumnStyleEndProperty;
		public static readonly DependencyProperty ColumnStyleReminderProperty;
		public static readonly DependencyProperty ColumnStyleAllDayProperty;
		public static readonly DependencyProperty ColumnStyleDurationProperty;
		public static readonly DependencyProperty ColumnStyleRecurrenceProperty;
		public static readonly DependencyProperty ColumnStyleResourceProperty;
		public static readonly DependencyProperty ShowChangedOccurrencesProperty;
		public static readonly DependencyProperty ShowDeletedOccurrencesProperty;
		/// <summary>
		/// Created once in the constructor and handed out through HitInfoBuilder for every hit test
		/// in this view.
		/// </summary>
		readonly ListHitInfoBuilder hitInfoBuilder;
		/// <summary>
		/// Set to the full DateTime range in the constructor and never reassigned here, so the view
		/// has no moving date window.
		/// </summary>
		DateTimeRange visibleInterval;
		#region Style properties
		/// <summary>
		/// The style properties below only read and write their dependency properties. They are
		/// registered with a null default and no change callback, so setting one does not queue a
		/// relayout from this class.
		/// </summary>
		[DescriptionAttribute("Gets or sets the style applied to the GridControl object used by the view. This is a dependency property.")]
		public Style GridControlStyle {
			get { return (Style)GetValue(GridControlStyleProperty); }
			set { SetValue(GridControlStyleProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style applied to the TableView object used by the view. This is a dependency property.")]
		public Style TableViewStyle {
			get { return (Style)GetValue(TableViewStyleProperty); }
			set { SetValue(TableViewStyleProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Type column in the List View. This is a dependency property.")]
		public Style ColumnStyleType {
			get { return (Style)GetValue(ColumnStyleTypeProperty); }
			set { SetValue(ColumnStyleTypeProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Subject column in the List View. This is a dependency property.")]
		public Style ColumnStyleSubject {
			get { return (Style)GetValue(ColumnStyleSubjectProperty); }
			set { SetValue(ColumnStyleSubjectProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Location column in the List View. This is a dependency property.")]
		public Style ColumnStyleLocation {
			get { return (Style)GetValue(ColumnStyleLocationProperty); }
			set { SetValue(ColumnStyleLocationProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Status column in the List View. This is a dependency property.")]
		public Style ColumnStyleStatus {
			get { return (Style)GetValue(ColumnStyleStatusProperty); }
			set { SetValue(ColumnStyleStatusProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Label column in the List View. This is a dependency property.")]
		public Style ColumnStyleLabel {
			get { return (Style)GetValue(ColumnStyleLabelProperty); }
			set { SetValue(ColumnStyleLabelProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Start column in the List View. This is a dependency property.")]
		public Style ColumnStyleStart {
			get { return (Style)GetValue(ColumnStyleStartProperty); }
			set { SetValue(ColumnStyleStartProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the End column in the List View. This is a dependency property.")]
		public Style ColumnStyleEnd {
			get { return (Style)GetValue(ColumnStyleEndProperty); }
			set { SetValue(ColumnStyleEndProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Reminder column in the List View. This is a dependency property.")]
		public Style ColumnStyleReminder {
			get { return (Style)GetValue(ColumnStyleReminderProperty); }
			set { SetValue(ColumnStyleReminderProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the All Day column in the List View. This is a dependency property.")]
		public Style ColumnStyleAllDay {
			get { return (Style)GetValue(ColumnStyleAllDayProperty); }
			set { SetValue(ColumnStyleAllDayProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Duration column in the List View. This is a dependency property.")]
		public Style ColumnStyleDuration {
			get { return (Style)GetValue(ColumnStyleDurationProperty); }
			set { SetValue(ColumnStyleDurationProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Recurrence column in the List View. This is a dependency property.")]
		public Style ColumnStyleRecurrence {
			get { return (Style)GetValue(ColumnStyleRecurrenceProperty); }
			set { SetValue(ColumnStyleRecurrenceProperty, value); }
		}
		[DescriptionAttribute("Gets or sets the style of the Resource column in the List View. This is a dependency property.")]
		public Style ColumnStyleResource {
			get { return (Style)GetValue(ColumnStyleResourceProperty); }
			set { SetValue(ColumnStyleResourceProperty, value); }
		}
		#endregion
		/// <summary>
		/// When false, items of type ChangedOccurrence fail CheckValidType and are left out of the
		/// list. Changing the value queues an appointments-changed pass.
		/// </summary>
		[DescriptionAttribute("Specifies whether to display changed occurrences. This is a dependency property.")]
		public bool ShowChangedOccurrences {
			get { return (bool)GetValue(ShowChangedOccurrencesProperty); }
			set { SetValue(ShowChangedOccurrencesProperty, value); }
		}
		[DescriptionAttribute("Specifies whether to display deleted occurrences. This is a dependency property.")]
		public bool ShowDeletedOccurrences {
			get { return (bool)GetValue(ShowDeletedOccurrencesProperty); }
			set { SetValue(ShowDeletedOccurrencesProperty, value); }
		}
		/// <summary>
		/// Registers every dependency property and overrides the default style key. Only the two
		/// occurrence flags get a change callback, and both share
		/// OnShowChangedOrDeletedOccurrencesChanged.
		/// </summary>
		static ListView() {
			DependencyPropertyRegistrator<ListView>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.GridControlStyle, out GridControlStyleProperty, (Style)null)
				.Register(x => x.TableViewStyle, out TableViewStyleProperty, (Style)null)
				.Register(x => x.ColumnStyleType, out ColumnStyleTypeProperty, (Style)null)
				.Register(x => x.ColumnStyleSubject, out ColumnStyleSubjectProperty, (Style)null)
				.Register(x => x.ColumnStyleLocation, out ColumnStyleLocationProperty, (Style)null)
				.Register(x => x.ColumnStyleStatus, out ColumnStyleStatusProperty, (Style)null)
				.Register(x => x.ColumnStyleLabel, out ColumnStyleLabelProperty, (Style)null)
				.Register(x => x.ColumnStyleStart, out ColumnStyleStartProperty, (Style)null)
				.Register(x => x.ColumnStyleEnd, out ColumnStyleEndProperty, (Style)null)
				.Register(x => x.ColumnStyleReminder, out ColumnStyleReminderProperty, (Style)null)
				.Register(x => x.ColumnStyleAllDay, out ColumnStyleAllDayProperty, (Style)null)
				.Register(x => x.ColumnStyleDuration, out ColumnStyleDurationProperty, (Style)null)
				.Register(x => x.ColumnStyleRecurrence, out ColumnStyleRecurrenceProperty, (Style)null)
				.Register(x => x.ColumnStyleResource, out ColumnStyleResourceProperty, (Style)null)
				.Register(x => x.ShowChangedOccurrences, out ShowChangedOccurrencesProperty, false, x => x.OnShowChangedOrDeletedOccurrencesChanged())
				.Register(x => x.ShowDeletedOccurrences, out ShowDeletedOccurrencesProperty, false, x => x.OnShowChangedOrDeletedOccurrencesChanged());
		}
		public ListView() {
			this.hitInfoBuilder = new ListHitInfoBuilder();
			// The full range matches the single interval yielded by GetIntervals.
			this.visibleInterval = new DateTimeRange(DateTime.MinValue, DateTime.MaxValue);
		}
		public override ViewType Type { get { return ViewType.ListView; } }
		internal override HitInfoBuilderBase HitInfoBuilder { get { return hitInfoBuilder; } }
		internal override DateTimeRange VisibleInterval { get { return this.visibleInterval; } }
		/// <summary>
		/// Does nothing until visual data exists. Otherwise the scroll request goes through the
		/// scheduler's action queue with Immediate instead of calling the visual data directly.
		/// </summary>
		internal override void MakeAppointmentVisible(AppointmentItem appointment) {
			if (VisualData != null) {
				Scheduler.ActionQueue.Immediate(() => VisualData.MakeAppointmentVisible(appointment));
			}
		}
		/// <summary>
		/// Forward and backward navigation are deliberate no-ops, because the list always covers
		/// the whole date range.
		/// </summary>
		public override void NavigateForward() {
		}
		public override void NavigateBackward() {
		}
		/// <summary>
		/// Reacts only to UpdateIntervals, and only for an active view whose scheduler already has
		/// an interval collection to fill. Every other update action is ignored here.
		/// </summary>
		internal override void Update(UpdateActions actions) {
			if (Scheduler != null && IsActive && Scheduler.InnerVisibleIntervals != null && actions.Contains(UpdateActions.UpdateIntervals))
				UpdateVisibleIntervals();
		}
		internal override void RecreateVisualData() {
			this.VisualData = new ListViewVisualData(this);
		}
		/// <summary>
		/// The interval argument is not used, so every valid appointment is returned whatever dates
		/// it spans. For example, a DeletedOccurrence passes only when ShowDeletedOccurrences is
		/// true, its resources are visible and the scheduler filter keeps it.
		/// </summary>
		internal override IEnumerable<AppointmentItem> GetLayoutAppointments(DateTimeRange interval) {
			return Scheduler.AppointmentItems
				.Where(a => CheckValidType(a.Type) && Scheduler.CheckValidAppointmentVisibleResources(a))
				.Where(Scheduler.FilterAppointmentItem);
		}
		/// <summary>
		/// Yields exactly one interval, from DateTime.MinValue to DateTime.MaxValue, so callers
		/// that iterate intervals see the whole list as a single block.
		/// </summary>
		internal override IEnumerable<DateTimeRange> GetIntervals() {
			yield return new DateTimeRange(DateTime.MinValue, DateTime.MaxValue);
		}
		/// <summary>
		/// Checks are ordered. RecreateVisualData or UpdateLayoutAppointments wins and invalidates,
		/// even when RaiseAppointmentsUpdated is also present. RaiseAppointmentsUpdated alone
		/// triggers the lighter update, and any other combination does nothing.
		/// </summary>
		internal override void UpdateLayoutAppointments(SchedulerChangeActions actions) {
			if (actions.Contains(SchedulerChangeActions.RecreateVisualData) || actions.Contains(SchedulerChangeActions.UpdateLayoutAppointments)) {
				VisualData.InvalidateAppointments();
			} else if (actions.Contains(SchedulerChangeActions.RaiseAppointmentsUpdated)) {
				VisualData.UpdateAppointments();
			}
		}
		/// <summary>
		/// Since &amp;&amp; binds tighter than ||, each occurrence type is gated only by its own
		/// flag. Normal and Pattern items always pass. With ShowChangedOccurrences true and
		/// ShowDeletedOccurrences false, ChangedOccurrence passes and DeletedOccurrence fails. Any
		/// other type value is rejected.
		/// </summary>
		bool CheckValidType(AppointmentType type) {
			return
				type == AppointmentType.Normal ||
				type == AppointmentType.Pattern ||
				type == AppointmentType.DeletedOccurrence && ShowDeletedOccurrences ||
				type == AppointmentType.ChangedOccurrence && ShowChangedOccurrences;
		}
		/// <summary>
		/// Starts empty. The contents come from appointment spans in CreateVisibleIntervalsBinding
		/// and UpdateVisibleIntervals, not from a date window.
		/// </summary>
		protected override TimeIntervalCollection CreateInnerVisibleIntervals() {
			return new TimeIntervalCollection();
		}
		/// <summary>
		/// If the scheduler has no interval collection yet, a local one is filled and bound
		/// instead. It is not stored on the scheduler, so later updates in UpdateVisibleIntervals
		/// do not reach it. The binding is one-way, and each TimeInterval is mapped to a
		/// DateTimeRange for the target collection.
		/// </summary>
		protected override IDisposable CreateVisibleIntervalsBinding(ObservableCollection<DateTimeRange> targetVisibleIntervals) {
			TimeIntervalCollection sourceVisibleIntervals = Scheduler.InnerVisibleIntervals ?? new TimeIntervalCollection();
			VisibleIntervalsHelper.Update(VisibleIntervalsHelper.CreateAllAppointmentsIntervals(Scheduler.AppointmentItems), sourceVisibleIntervals);
			return CollectionBindingHelper.BindOneWay(targetVisibleIntervals, x => x.ToDateTimeRange(), sourceVisibleIntervals, false, true);
		}
		/// <summary>
		/// Repeats the guard from Update because it can be reached from other paths. The collection
		/// is updated in place first, so the selection controller sees the new intervals.
		/// </summary>
		void UpdateVisibleIntervals() {
			if (Scheduler == null || !IsActive)
				return;
			TimeIntervalCollection current = Scheduler.InnerVisibleIntervals;
			VisibleIntervalsHelper.Update(VisibleIntervalsHelper.CreateAllAppointmentsIntervals(Scheduler.AppointmentItems), current);
			Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByIntervals(current);
		}
		/// <summary>
		/// Shared callback for both occurrence flags. While the view is inactive or detached it
		/// does nothing, so a flag set before activation only takes effect through the next normal
		/// layout pass.
		/// </summary>
		void OnShowChangedOrDeletedOccurrencesChanged() {
			if (Scheduler == null || !IsActive)
				return;
			Scheduler.QueueOrRunApplyChanges(SchedulerChangeActions.AppointmentsChanged);
		}
	}
}
