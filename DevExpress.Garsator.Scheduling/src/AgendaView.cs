using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Printing;
using DevExpress.Mvvm;
using DevExpress.Garsator.Core;
using DevExpress.XtraPrinting;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.Common;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.Reminders.Internal;
using DevExpress.Garsator.Scheduling.Native;
namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// The attribute tells style tooling that values of AppointmentStyle are meant for
	/// AgendaAppointmentControl elements.
	/// </summary>
	[StyleTypedProperty(Property = "AppointmentStyle", StyleTargetType = typeof(AgendaAppointmentControl))]
	public class AgendaView : ListViewBase {
		/// <summary>
		/// Each DependencyProperty field below is readonly and gets its value only through the out
		/// parameter of a Register call in the static constructor.
		/// </summary>
		public static readonly DependencyProperty ShowAppointmentStatusProperty;
		public static readonly DependencyProperty ShowAppointmentIntervalProperty;
		public static readonly DependencyProperty ShowAppointmentLocationProperty;
		public static readonly DependencyProperty ShowAppointmentDescriptionProperty;
		public static readonly DependencyProperty ShowAppointmentArrowImagesProperty;
		public static readonly DependencyProperty ShowAppointmentRecurrenceImageProperty;
		public static readonly DependencyProperty ShowAppointmentReminderImageProperty;
		public static readonly DependencyProperty AppointmentIntervalStringFormatProperty;
		public static readonly DependencyProperty AppointmentFullIntervalStringFormatProperty;
		public static readonly DependencyProperty AppointmentLeftArrowTextStringFormatProperty;
		public static readonly DependencyProperty AppointmentRightArrowTextStringFormatProperty;
		public static readonly DependencyProperty AppointmentAllDayTextProperty;
		public static readonly DependencyProperty ShowAppointmentLabelProperty;
		public static readonly DependencyProperty ShowAppointmentResourceProperty;
		public static readonly DependencyProperty DayCountProperty;
		public static readonly DependencyProperty DaysProperty;
		public static readonly DependencyProperty AppointmentStyleProperty;
		public static readonly DependencyProperty AppointmentContentTemplateProperty;
		public static readonly DependencyProperty AppointmentContentTemplateSelectorProperty;
		public static readonly DependencyProperty GridControlStyleProperty;
		public static readonly DependencyProperty TableViewStyleProperty;
		/// <summary>
		/// Held while the view itself assigns Days, so OnDaysCollectionChangedCore (run from the
		/// property callback) skips its normalisation and does not write Start and DayCount back.
		/// </summary>
		readonly Locker daysChangedLocker;
		/// <summary>
		/// Taken around writes to DayCount made from Days, and around the body of
		/// OnDayCountChanged.
		/// </summary>
		readonly Locker dayCountChangedLocker;
		/// <summary>
		/// The view's own per-day intervals. UpdateVisibleIntervals rebuilds them with TransformTo,
		/// and HasLimitInterval, VisibleInterval, UpdateLayoutAppointments and the one-way binding
		/// all read them.
		/// </summary>
		readonly TimeIntervalCollection innerVisibleIntervals;
		readonly SchedulerHitInfoBuilder hitInfoBuilder;
		/// <summary>
		/// Loads appointments through the virtual GetCachedAppointments for the ranges handed to it
		/// in UpdateLayoutAppointments, and answers GetLayoutAppointments from them.
		/// </summary>
		readonly AppointmentsCache layoutAppointmentsCache;
		/// <summary>
		/// Reused buffer: UpdateLayoutAppointments clears and refills it on every rebuild instead
		/// of allocating a new list.
		/// </summary>
		readonly List<DateTimeRange> layoutAppointmentsIntervals;
		/// <summary>
		/// Pending days from limit-interval coercion. GoToDate, OnLimitIntervalChanged and
		/// OnStartChanged copy it into Days. The first two then set it back to null, while one
		/// branch of OnStartChanged leaves it set.
		/// </summary>
		internal IEnumerable<DateTime> limitIntervalDays;
		[Description("Gets or sets whether to display the status indicator within appointments. This is a dependency property.")]
		public bool ShowAppointmentStatus {
			get { return (bool)GetValue(ShowAppointmentStatusProperty); }
			set { SetValue(ShowAppointmentStatusProperty, value); }
		}
		[Description("Gets or sets whether to display an appointment's start and end date and time. This is a dependency property.")]
		public bool ShowAppointmentInterval {
			get { return (bool)GetValue(ShowAppointmentIntervalProperty); }
			set { SetValue(ShowAppointmentIntervalProperty, value); }
		}
		[Description("Gets or sets whether to display the appointment's location. This is a dependency property.")]
		public bool ShowAppointmentLocation {
			get { return (bool)GetValue(ShowAppointmentLocationProperty); }
			set { SetValue(ShowAppointmentLocationProperty, value); }
		}
		[Description("Gets or sets whether to display descriptions within appointments. This is a dependency property.")]
		public bool ShowAppointmentDescription {
			get { return (bool)GetValue(ShowAppointmentDescriptionProperty); }
			set { SetValue(ShowAppointmentDescriptionProperty, value); }
		}
		[Description("Gets or sets whether to display arrows that indicate appointments that last more than one day. This is a dependency property.")]
		public bool ShowAppointmentArrowImages {
			get { return (bool)GetValue(ShowAppointmentArrowImagesProperty); }
			set { SetValue(ShowAppointmentArrowImagesProperty, value); }
		}
		[Description("Gets or sets whether to display icons that indicate recurring appointments. This is a dependency property.")]
		public bool ShowAppointmentRecurrenceImage {
			get { return (bool)GetValue(ShowAppointmentRecurrenceImageProperty); }
			set { SetValue(ShowAppointmentRecurrenceImageProperty, value); }
		}
		[Description("Gets or sets whether to display icons that indicate appointments that have reminders. This is a dependency property.")]
		public bool ShowAppointmentReminderImage {
			get { return (bool)GetValue(ShowAppointmentReminderImageProperty); }
			set { SetValue(ShowAppointmentReminderImageProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments that indicates the interval of an appointment. This is a dependency property.")]
		public string AppointmentIntervalStringFormat {
			get { return (string)GetValue(AppointmentIntervalStringFormatProperty); }
			set { SetValue(AppointmentIntervalStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments that indicates the full interval of an appointment. This is a dependency property.")]
		public string AppointmentFullIntervalStringFormat {
			get { return (string)GetValue(AppointmentFullIntervalStringFormatProperty); }
			set { SetValue(AppointmentFullIntervalStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments that do not fit in the view area. This is a dependency property.")]
		public string AppointmentLeftArrowTextStringFormat {
			get { return (string)GetValue(AppointmentLeftArrowTextStringFormatProperty); }
			set { SetValue(AppointmentLeftArrowTextStringFormatProperty, value); }
		}
		[Description("Gets or sets the format of the string displayed in appointments that do not fit in the view area. This is a dependency property.")]
		public string AppointmentRightArrowTextStringFormat {
			get { return (string)GetValue(AppointmentRightArrowTextStringFormatProperty); }
			set { SetValue(AppointmentRightArrowTextStringFormatProperty, value); }
		}
		[Description("Specifies the text that indicates all-day appointments. This is a dependency property.")]
		public string AppointmentAllDayText {
			get { return (string)GetValue(AppointmentAllDayTextProperty); }
			set { SetValue(AppointmentAllDayTextProperty, value); }
		}
		[Description("Gets or sets whether to display labels within appointments. This is a dependency property.")]
		public bool ShowAppointmentLabel {
			get { return (bool)GetValue(ShowAppointmentLabelProperty); }
			set { SetValue(ShowAppointmentLabelProperty, value); }
		}
		[Description("Gets or sets whether to display the resource name within appointments. This is a dependency property.")]
		public bool ShowAppointmentResource {
			get { return (bool)GetValue(ShowAppointmentResourceProperty); }
			set { SetValue(ShowAppointmentResourceProperty, value); }
		}
		[Description("Gets or sets the number of consecutive days displayed in the Agenda View. This is a dependency property.")]
		public int DayCount {
			get { return (int)GetValue(DayCountProperty); }
			set { SetValue(DayCountProperty, value); }
		}
		[Description("Specifies the collection of System.DateTime values representing the days displayed in the Agenda View.")]
		public IEnumerable<DateTime> Days {
			// Any IEnumerable<DateTime> is accepted. Only when it also implements
			// INotifyCollectionChanged does OnDaysChanged subscribe, so in-place edits to plain
			// lists or arrays are not noticed.
			get { return (IEnumerable<DateTime>)GetValue(DaysProperty); }
			set { SetValue(DaysProperty, value); }
		}
		[Description("Gets or sets the style of appointments in the Agenda View. This is a dependency property.")]
		public Style AppointmentStyle {
			get { return (Style)GetValue(AppointmentStyleProperty); }
			set { SetValue(AppointmentStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of appointments in the Agenda View. This is a dependency property.")]
		public DataTemplate AppointmentContentTemplate {
			get { return (DataTemplate)GetValue(AppointmentContentTemplateProperty); }
			set { SetValue(AppointmentContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an appointment content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AppointmentContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AppointmentContentTemplateSelectorProperty); }
			set { SetValue(AppointmentContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style applied to a GridControl object used by the view. This is a dependency property.")]
		public Style GridControlStyle {
			get { return (Style)GetValue(GridControlStyleProperty); }
			set { SetValue(GridControlStyleProperty, value); }
		}
		[Description("Gets or sets the style applied to a TableView object used by the view. This is a dependency property.")]
		public Style TableViewStyle {
			get { return (Style)GetValue(TableViewStyleProperty); }
			set { SetValue(TableViewStyleProperty, value); }
		}
		/// <summary>
		/// Registers every dependency property once per type. The seven Show* flags,
		/// ShowAppointmentLabel and ShowAppointmentResource default to true, and the style and
		/// template properties default to null.
		/// </summary>
		static AgendaView() {
			var registrator = DependencyPropertyRegistrator<AgendaView>.New().
				OverrideDefaultStyleKey();
			registrator.Register(x => x.ShowAppointmentStatus, out ShowAppointmentStatusProperty, true);
			registrator.Register(x => x.ShowAppointmentInterval, out ShowAppointmentIntervalProperty, true);
			registrator.Register(x => x.ShowAppointmentLocation, out ShowAppointmentLocationProperty, true);
			registrator.Register(x => x.ShowAppointmentDescription, out ShowAppointmentDescriptionProperty, true);
			registrator.Register(x => x.ShowAppointmentArrowImages, out ShowAppointmentArrowImagesProperty, true);
			registrator.Register(x => x.ShowAppointmentRecurrenceImage, out ShowAppointmentRecurrenceImageProperty, true);
			registrator.Register(x => x.ShowAppointmentReminderImage, out ShowAppointmentReminderImageProperty, true);
			// Each format string property gets a FormatHelper default, a change callback that
			// validates the new value, and a coercion callback applied to values before they are
			// stored.
			registrator.Register(x => x.AppointmentIntervalStringFormat, out AppointmentIntervalStringFormatProperty, FormatHelper.AppointmentIntervalStringFormat3,
				(x, oldValue, newValue) => FormatHelper.ValidateAppointmentIntervalStringFormat3(newValue), 
				(x, v) => FormatHelper.CoerceAppointmentIntervalStringFormat3(v));
			registrator.Register(x => x.AppointmentFullIntervalStringFormat, out AppointmentFullIntervalStringFormatProperty,
				FormatHelper.AppointmentIntervalStringFormat2, 
				(x, oldValue, newValue) => FormatHelper.ValidateAppointmentIntervalStringFormat2(newValue), 
				(x, v) => FormatHelper.CoerceAppointmentIntervalStringFormat2(v));
			registrator.Register(x => x.AppointmentLeftArrowTextStringFormat, out AppointmentLeftArrowTextStringFormatProperty, 
				FormatHelper.AppointmentLeftArrowTextStringFormat, 
				(x, oldValue, newValue) => FormatHelper.ValidateAppointmentLeftArrowTextStringFormat(newValue),
				(x, v) => FormatHelper.CoerceAppointmentLeftArrowTextStringFormat(v));
			registrator.Register(x => x.AppointmentRightArrowTextStringFormat, out AppointmentRightArrowTextStringFormatProperty, 
				FormatHelper.AppointmentRightArrowTextStringFormat, 
				(x, oldValue, newValue) => FormatHelper.ValidateAppointmentRightArrowTextStringFormat(newValue), 
				(x, v) => FormatHelper.CoerceAppointmentRightArrowTextStringFormat(v));
			// The localized all-day text is read once, when the static constructor runs, and
			// becomes the default for every instance.
			registrator.Register(x => x.AppointmentAllDayText, out AppointmentAllDayTextProperty, SchedulerLocalizer.GetString(SchedulerStringId.Appointment_AllDay));
			registrator.Register(x => x.ShowAppointmentLabel, out ShowAppointmentLabelProperty, true);
			registrator.Register(x => x.ShowAppointmentResource, out ShowAppointmentResourceProperty, true);
			// DayCount defaults to 1. Changes go to OnDayCountChanged, which rebuilds Days; Days
			// changes go to OnDaysChanged, which writes DayCount back, so the two properties are
			// kept in step.
			registrator.Register(x => x.DayCount, out DayCountProperty, 1, (x, oldValue, newValue) => x.OnDayCountChanged(oldValue, newValue));
			registrator.Register(x => x.Days, out DaysProperty, null, (x, oldValue, newValue) => x.OnDaysChanged(oldValue, newValue));
			registrator.Register(x => x.AppointmentStyle, out AppointmentStyleProperty, null);
			registrator.Register(x => x.AppointmentContentTemplate, out AppointmentContentTemplateProperty, null);
			registrator.Register(x => x.AppointmentContentTemplateSelector, out AppointmentContentTemplateSelectorProperty, null);
			registrator.Register(x => x.GridControlStyle, out GridControlStyleProperty, null);
			registrator.Register(x => x.TableViewStyle, out TableViewStyleProperty, null);
		}
		public AgendaView() {
			this.innerVisibleIntervals = new TimeIntervalCollection();
			this.daysChangedLocker = new Locker();
			this.dayCountChangedLocker = new Locker();
			// The lambda defers to the virtual GetCachedAppointments, so a subclass override
			// changes where cached appointments come from.
			this.layoutAppointmentsCache = new AppointmentsCache(x => GetCachedAppointments(x));
			this.layoutAppointmentsIntervals = new List<DateTimeRange>();
			this.hitInfoBuilder = new SchedulerHitInfoBuilder();
		}
		public override ViewType Type {
			get { return ViewType.AgendaView; }
		}
		/// <summary>
		/// Both conditions must hold. Before UpdateVisibleIntervals has filled
		/// innerVisibleIntervals, the duration is zero, so the limit-interval branches elsewhere
		/// are bypassed even when the scheduler has a custom limit.
		/// </summary>
		internal bool HasLimitInterval {
			get { return Scheduler.IsCustomLimitInterval && innerVisibleIntervals.Duration != TimeSpan.Zero; }
		}
		internal TimeIntervalCollection InnerActualVisibleIntervals { get { return innerVisibleIntervals; } }
		#region MakeAppointmentVisible
		/// <summary>
		/// Runs through ActionQueue.Immediate. The intersection excludes bounds, so an appointment
		/// that only touches the edge counts as outside. Example: with days 1–2 visible (00:00 day
		/// 1 to 00:00 day 3), an appointment starting 00:00 day 3 moves Start to day 3 before the
		/// visual data scrolls to it.
		/// </summary>
		internal override void MakeAppointmentVisible(AppointmentItem appointment) {
			Scheduler.ActionQueue.Immediate(() => {
				if(!InnerActualVisibleIntervals.Interval.IntersectsWithExcludingBoundsEx(appointment.ToTimeInterval())) {
					Scheduler.Start = appointment.Start.Date;
				}
				((ListViewVisualDataBase)VisualData).MakeAppointmentVisible(appointment);
			});
		}
		#endregion
		#region << NavigateForward / NavigateBackward >>
		/// <summary>
		/// DaysHelper builds the next day set from the current Days. Navigate then accepts it or
		/// coerces it against the limit interval.
		/// </summary>
		public override void NavigateForward() {
			Navigate(DaysHelper.CreateNextDays(Days));
		}
		public override void NavigateBackward() {
			Navigate(DaysHelper.CreatePrevDays(Days));
		}
		#endregion
		#region GetCachedAppointments
		/// <summary>
		/// Override point for the appointment source used by layoutAppointmentsCache. The base
		/// version asks the scheduler for the given range.
		/// </summary>
		protected virtual List<AppointmentItem> GetCachedAppointments(DateTimeRange clientInterval) {
			return Scheduler.GetAppointments(clientInterval, true);
		}
		#endregion
		#region UpdateLayoutAppointments
		/// <summary>
		/// ClearLayoutAppointments only drops cached results. RecreateVisualData or
		/// UpdateLayoutAppointments rebuilds the cache's ranges, one per visible day, from
		/// innerVisibleIntervals and then invalidates the visual data. The cast relies on
		/// RecreateVisualData always creating an AgendaViewVisualData.
		/// </summary>
		internal override void UpdateLayoutAppointments(SchedulerChangeActions actions) {
			if(actions.Contains(SchedulerChangeActions.ClearLayoutAppointments))
				layoutAppointmentsCache.Clear();
			if(actions.Contains(SchedulerChangeActions.RecreateVisualData) || actions.Contains(SchedulerChangeActions.UpdateLayoutAppointments)) {
				layoutAppointmentsIntervals.Clear();
				if(InnerActualVisibleIntervals != null) {
					layoutAppointmentsIntervals.AddRange(InnerActualVisibleIntervals.Select(x => x.ToDateTimeRange()));
				}
				layoutAppointmentsCache.UpdateIntervals(layoutAppointmentsIntervals);
				((AgendaViewVisualData)VisualData).InvalidateAppointments();
			}
		}
		#endregion
		#region GoToDate
		/// <summary>
		/// Without an active limit interval, the scheduler start is updated directly. With one, the
		/// start is coerced first and Days is taken from limitIntervalDays, which is then cleared
		/// so later start changes recompute it.
		/// </summary>
		internal virtual void GoToDate(DateTime date) {
			if(!HasLimitInterval) {
				Scheduler.UpdateStart(date);
				UpdateVisibleIntervals();
				return;
			}
			// The coerced start returned here is not used. Only the pending days left in
			// limitIntervalDays are applied.
			LimitIntervalHelper.CoerceStart(this, date);
			Days = limitIntervalDays;
			UpdateVisibleIntervals();
			limitIntervalDays = null;
		}
		#endregion
		#region LimitInterval
		/// <summary>
		/// Does nothing without an active limit or while pending days are still set, which stops
		/// overlapping coercions. Selection is trimmed to the limit before the start moves.
		/// </summary>
		internal void OnLimitIntervalChanged() {
			if(!HasLimitInterval || limitIntervalDays != null)
				return;
			var oldStart = Scheduler.Start;
			var newStart = LimitIntervalHelper.CoerceStart(this, oldStart);
			Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByInterval(Scheduler.LimitInterval.ToTimeInterval());
			// If the start had to move, only Scheduler.UpdateStart is called here and the pending
			// days are dropped. Otherwise the pending days are written under daysChangedLocker, so
			// they are not re-coerced, and intervals are refreshed here.
			if(newStart != oldStart) {
				Scheduler.UpdateStart(newStart);
				limitIntervalDays = null;
			} else {
				daysChangedLocker.DoLockedAction(() => {
					Days = limitIntervalDays;
				});
				limitIntervalDays = null;
				Update(UpdateActions.UpdateIntervals);
				QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
			}
		}
		#endregion
		/// <summary>
		/// Re-derives Days after the scheduler start changes. With a limit and nothing pending, the
		/// start is coerced and the resulting days are applied. With pending days, they are applied
		/// and the field is left as is here. Without a limit, the existing Days set is shifted to
		/// the new start date.
		/// </summary>
		internal void OnStartChanged() {
			DateTime start = Scheduler.Start;
			if(HasLimitInterval) {
				if(limitIntervalDays == null) {
					DateTime newStart = LimitIntervalHelper.CoerceStart(this, start);
					// Start is written back only when coercion actually moved it.
					if (start != newStart)
						Scheduler.Start = newStart;
					daysChangedLocker.DoLockedAction(() => {
						Days = limitIntervalDays;
					});
					limitIntervalDays = null;
				}
				else {
					daysChangedLocker.DoLockedAction(() => {
						Days = limitIntervalDays;
					});
				}
			}
			else {
				daysChangedLocker.DoLockedAction(() => {
					Days = DaysHelper.CreateShiftedDays(Days, start.Date);
				});
			}
			// Every branch ends by rebuilding visible intervals and queuing a
			// VisibleIntervalsChanged notification.
			Update(UpdateActions.UpdateIntervals);
			QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
		}
		/// <summary>
		/// Returns early when the view is detached or inactive. The day intervals are pushed into
		/// the scheduler's collection first and mirrored into innerVisibleIntervals next. Selection
		/// is then trimmed against the scheduler's updated intervals, so appointments on hidden
		/// days are deselected.
		/// </summary>
		internal void UpdateVisibleIntervals() {
			if(Scheduler == null || !IsActive)
				return;
			TimeIntervalCollection visibleIntervals = VisibleIntervalsHelper.CreateDaysIntervals(GetActualDays(Scheduler.Start));
			TimeIntervalCollection schedulerVisibleIntervals = Scheduler.InnerVisibleIntervals;
			VisibleIntervalsHelper.Update(visibleIntervals, schedulerVisibleIntervals);
			innerVisibleIntervals.TransformTo(visibleIntervals);
			Scheduler.AppointmentSelectionController.UpdateSelectedAppointmentsByIntervals(schedulerVisibleIntervals);
		}
		/// <summary>
		/// Reacts only to the UpdateIntervals flag, and only once the scheduler's interval
		/// collection exists.
		/// </summary>
		internal override void Update(UpdateActions actions) {
			if(Scheduler != null && IsActive && Scheduler.InnerVisibleIntervals != null && actions.Contains(UpdateActions.UpdateIntervals)) {
				UpdateVisibleIntervals();
			}
		}
		internal override void RecreateVisualData() {
			VisualData = new AgendaViewVisualData(this);
		}
		/// <summary>
		/// On activation changes, Days is reset to DayCount contiguous days from Start. The locker
		/// keeps OnDaysCollectionChangedCore from writing Start and DayCount back before the base
		/// logic runs.
		/// </summary>
		protected override void OnIsActiveChangedCore() {
			daysChangedLocker.DoLockedAction(() => {
				Days = DaysHelper.CreateContinuousDays(Scheduler.Start, DayCount);
			});
			base.OnIsActiveChangedCore();
		}
		protected override TimeIntervalCollection CreateInnerVisibleIntervals() {
			return new DayIntervalCollection();
		}
		/// <summary>
		/// Projects each interval in innerVisibleIntervals to a DateTimeRange in the target
		/// collection. The returned IDisposable ends the binding.
		/// </summary>
		protected override IDisposable CreateVisibleIntervalsBinding(ObservableCollection<DateTimeRange> targetVisibleIntervals) {
			return DevExpress.Mvvm.CollectionBindingHelper.BindOneWay(targetVisibleIntervals, x => x.ToDateTimeRange(), innerVisibleIntervals);
		}
		internal override HitInfoBuilderBase HitInfoBuilder {
			get { return hitInfoBuilder; }
		}
		/// <summary>
		/// A single range taken from the Interval of innerVisibleIntervals, used by callers that
		/// need one span rather than per-day ranges.
		/// </summary>
		internal override DateTimeRange VisibleInterval {
			get { return innerVisibleIntervals.Interval.ToDateTimeRange(); }
		}
		#region UpdateAppointmentsCaches
		/// <summary>
		/// Cached appointments are filtered lazily to those whose resources pass the scheduler's
		/// visible-resource check.
		/// </summary>
		internal override System.Collections.Generic.IEnumerable<AppointmentItem> GetLayoutAppointments(DateTimeRange interval) {
			return layoutAppointmentsCache.GetAppointments(interval).Where(a => Scheduler.CheckValidAppointmentVisibleResources(a));
		}
		/// <summary>
		/// One 24-hour range per actual day. Example: Days {day 5 14:30, day 5 09:00, day 3}
		/// reduces to day 3 and day 5, giving [day 3, day 4) and [day 5, day 6).
		/// </summary>
		internal override System.Collections.Generic.IEnumerable<DateTimeRange> GetIntervals() {
			return GetActualDays(Scheduler.Start).Select(d => new DateTimeRange(d, d.AddDays(1)));
		}
		#endregion
		/// <summary>
		/// Accepts the proposed days when there is no limit or they fit inside it. Otherwise it
		/// asks for a coerced shift, and a null result leaves Days and the visible intervals
		/// unchanged.
		/// </summary>
		void Navigate(IList<DateTime> newDays) {
			if(!HasLimitInterval || LimitIntervalHelper.CheckValidDays(Scheduler.LimitInterval, newDays)) {
				Days = newDays;
				UpdateVisibleIntervals();
			}
			else if(HasLimitInterval) {
				var coercedNewDays = LimitIntervalHelper.CoerceDaysOnShift(Scheduler.LimitInterval, Days, newDays);
				if(coercedNewDays != null) {
					Days = coercedNewDays;
					UpdateVisibleIntervals();
				}
			}
		}
		#region DayCount
		/// <summary>
		/// Rebuilds Days as contiguous days from Start. If the helper returns a different count,
		/// DayCount is overwritten with it. That write re-enters this method, but daysChangedLocker
		/// is then held, so the nested call only refreshes intervals.
		/// </summary>
		void OnDayCountChanged(int oldValue, int newValue) {
			if(Scheduler == null)
				return;
			dayCountChangedLocker.DoLockedAction(() => {
				daysChangedLocker.DoLockedActionIfNotLocked(() => {
					var days = DaysHelper.CreateContinuousDays(Scheduler.Start, DayCount);
					Days = days;
					var dayCount = days.Count;
					if(newValue != dayCount) DayCount = dayCount;
				});
				Update(UpdateActions.UpdateIntervals);
				QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
			});
		}
		#endregion
		#region Days
		/// <summary>
		/// Moves the collection-changed subscription from the old value to the new one. The same
		/// normalisation runs for a whole replacement and for an in-place edit.
		/// </summary>
		void OnDaysChanged(object oldValue, object newValue) {
			var oldCollection = oldValue as System.Collections.Specialized.INotifyCollectionChanged;
			var newCollection = newValue as System.Collections.Specialized.INotifyCollectionChanged;
			if(oldCollection != null)
				oldCollection.CollectionChanged -= OnDaysCollectionChanged;
			if(newCollection != null)
				newCollection.CollectionChanged += OnDaysCollectionChanged;
			OnDaysCollectionChangedCore();
		}
		void OnDaysCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			OnDaysCollectionChangedCore();
		}
		/// <summary>
		/// Skipped while the view itself is writing Days. Assigning Days inside re-enters
		/// OnDaysChanged, which still moves the subscription, but the nested core call is skipped
		/// because the locker is held.
		/// </summary>
		void OnDaysCollectionChangedCore() {
			if(Scheduler == null)
				return;
			daysChangedLocker.DoLockedActionIfNotLocked(() => {
				// With a limit, the days are coerced into it. Without one, a null or empty set
				// becomes a single-item observable collection holding Start.
				if(HasLimitInterval)
					Days = LimitIntervalHelper.CoerceDays(Scheduler.LimitInterval, Scheduler.Start, Days);
				else if(Days == null || Days.Count() < 1)
					Days = new ObservableCollection<DateTime> { Scheduler.Start };
				Scheduler.StartChangedLocker.DoLockedAction(() => {
					// Start takes the earliest entry including its time of day. The scheduler's
					// StartChangedLocker is held during the write.
					Scheduler.Start = Days.Min();
				});
				dayCountChangedLocker.DoLockedAction(() => {
					// Counts raw entries, not distinct dates. Example: {day 1 08:00, day 1 17:00}
					// sets DayCount to 2, while GetActualDays shows one day.
					DayCount = Days.Count();
				});
				Update(UpdateActions.UpdateIntervals);
				QueueOrRunApplyChanges(SchedulerChangeActions.VisibleIntervalsChanged);
			});
		}
		/// <summary>
		/// Drops time of day, removes duplicate dates and sorts ascending. When Days is null or
		/// empty, only the start date is used.
		/// </summary>
		IEnumerable<DateTime> GetActualDays(DateTime start) {
			return Days != null && Days.Count() != 0 ? Days.Select(x => x.Date).Distinct().OrderBy(x => x) : start.Date.Yield();
		}
		#endregion
	}
}
