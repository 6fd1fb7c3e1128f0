/*
 * A WPF month view for a scheduler: it registers the dependency properties for date headers, cell
 * and appointment styling, scrolling, week count and work-day filtering, and lays its dates out as
 * a block of WeekCount whole weeks. Forward/backward navigation, next/previous interval, scrolling
 * and go-to-date each compute a new start and pass it, together with a shifted or one-day
 * selection, to VisibleIntervalsHelper.Update. When the scheduler has a limit interval, they take
 * a separate path. CalculateVisibleIntervals builds the visible week block and also maintains
 * ViewInterval, a wider week-aligned range padded by one year on each side and clipped to the
 * limit interval when one is set. Visual data is rebuilt per grouping type, and many property
 * changes queue an apply-changes action on the owning scheduler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler.Internal;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// These attributes tie CellStyle and AppointmentStyle to the month cell and month appointment
	/// control types, so style tooling knows which target type each style property expects.
	/// </summary>
	[StyleTypedProperty(Property = "CellStyle", StyleTargetType = typeof(Visual.MonthCellControl))]
	[StyleTypedProperty(Property = "AppointmentStyle", StyleTargetType = typeof(Visual.MonthAppointmentControl))]
	public class MonthView : SchedulerViewBase {
		public static readonly DependencyProperty DateHeaderUseUpperCaseProperty;
		public static readonly DependencyProperty DateHeaderStringFormatProperty;
		public static readonly DependencyProperty DateHeaderStringFormatsProperty;
		public static readonly DependencyProperty AppointmentContentTemplateProperty;
		public static readonly DependencyProperty AppointmentContentTemplateSelectorProperty;
		public static readonly DependencyProperty AppointmentMinHeightProperty;
		public static readonly DependencyProperty AppointmentStyleProperty;
		public static readonly DependencyProperty CellContentTemplateProperty;
		public static readonly DependencyProperty CellContentTemplateSelectorProperty;
		public static readonly DependencyProperty CellStyleProperty;
		public static readonly DependencyProperty IsDeferredVerticalScrollingEnabledProperty;
		public static readonly DependencyProperty IsVerticalScrollSnappingEnabledProperty;
		public static readonly DependencyProperty IsHorizontalScrollSnappingEnabledProperty;
		public static readonly DependencyProperty IsHorizontalPerPixelScrollingEnabledProperty;
		public static readonly DependencyProperty IsVerticalPerPixelScrollingEnabledProperty;
		public static readonly DependencyProperty StretchAppointmentsProperty;
		public static readonly DependencyProperty WeekCountProperty;
		public static readonly DependencyProperty ShowWorkDaysOnlyProperty;
		public static readonly DependencyProperty HighlightEvenMonthsProperty;

		/// <summary>
		/// Runs once per type. WeekCount defaults to 4, AppointmentMinHeight to 20 and
		/// DateHeaderUseUpperCase to true. The three date header properties redraw through
		/// UpdateViewControl, while StretchAppointments and HighlightEvenMonths queue
		/// ActiveViewChanged. WeekCount and ShowWorkDaysOnly route through their own handlers. The
		/// scroll flags, styles, templates and AppointmentMinHeight have no callback, so they only
		/// store the value. The DateHeaderStringFormats default is picked from
		/// SchedulerControl.UseClassicStyle at type initialization, so changing that flag later
		/// does not alter the registered default. The appointment display flags inherited from the
		/// base view get month-specific defaults.
		/// </summary>
		static MonthView() {
			Mvvm.UI.Native.DependencyPropertyRegistrator<MonthView>.New()
				.Register(d => d.DateHeaderUseUpperCase, out DateHeaderUseUpperCaseProperty, true, d => d.UpdateViewControl())
				.Register(d => d.DateHeaderStringFormat, out DateHeaderStringFormatProperty, null as string, d => d.UpdateViewControl())
				.Register(d => d.DateHeaderStringFormats, out DateHeaderStringFormatsProperty,
					SchedulerControl.UseClassicStyle ? Internal.FormatHelper.MonthViewDateHeaderStringFormats_Classic : Internal.FormatHelper.MonthViewDateHeaderStringFormats, 
					d => d.UpdateViewControl())
				.OverrideDefaultStyleKey()
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentStatusProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentIntervalProperty, false)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentLocationProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentDescriptionProperty, false)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentArrowImagesProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentRecurrenceImageProperty, true)
				.OverrideMetadata(SchedulerViewBase.ShowAppointmentReminderImageProperty, true)
				.Register(d => d.WeekCount, out WeekCountProperty, 4,
					(d, oldValue, newValue) => d.OnWeekCountChanged(oldValue, newValue))
				.Register(x => x.AppointmentMinHeight, out AppointmentMinHeightProperty, 20.0)
				.Register(x => x.StretchAppointments, out StretchAppointmentsProperty, false, x => x.QueueOrRunApplyChanges(Internal.SchedulerChangeActions.ActiveViewChanged))
				.Register(x => x.IsVerticalScrollSnappingEnabled, out IsVerticalScrollSnappingEnabledProperty, true)
				.Register(x => x.IsHorizontalScrollSnappingEnabled, out IsHorizontalScrollSnappingEnabledProperty, false)
				.Register(x => x.IsDeferredVerticalScrollingEnabled, out IsDeferredVerticalScrollingEnabledProperty, true)
				.Register(x => x.IsHorizontalPerPixelScrollingEnabled, out IsHorizontalPerPixelScrollingEnabledProperty, true)
				.Register(x => x.IsVerticalPerPixelScrollingEnabled, out IsVerticalPerPixelScrollingEnabledProperty, true)
				.Register(x => x.CellStyle, out CellStyleProperty, null as Style)
				.Register(x => x.CellContentTemplate, out CellContentTemplateProperty, null as DataTemplate)
				.Register(x => x.CellContentTemplateSelector, out CellContentTemplateSelectorProperty, null as DataTemplateSelector)
				.Register(x => x.AppointmentStyle, out AppointmentStyleProperty, null as Style)
				.Register(x => x.AppointmentContentTemplate, out AppointmentContentTemplateProperty, null as DataTemplate)
				.Register(x => x.AppointmentContentTemplateSelector, out AppointmentContentTemplateSelectorProperty, null as DataTemplateSelector)
				.Register(x => x.ShowWorkDaysOnly, out ShowWorkDaysOnlyProperty, false, x => x.ShowWorkDaysOnlyChanged())
				.Register(x => x.HighlightEvenMonths, out HighlightEvenMonthsProperty, true, x => x.QueueOrRunApplyChanges(Internal.SchedulerChangeActions.ActiveViewChanged));
		}
		#region Properties
		[Description("Specifies whether to capitalize the header text. This is a dependency property.")]
		public bool DateHeaderUseUpperCase {
			get { return (bool)GetValue(DateHeaderUseUpperCaseProperty); }
			set { SetValue(DateHeaderUseUpperCaseProperty, value); }
		}
		[Description("Specifies the format of the string displayed in date headers. This is a dependency property.")]
		public string DateHeaderStringFormat {
			get { return (string)GetValue(DateHeaderStringFormatProperty); }
			set { SetValue(DateHeaderStringFormatProperty, value); }
		}
		[Description("Specifies the formats of the string displayed in date headers. This is a dependency property.")]
		public IEnumerable<string> DateHeaderStringFormats {
			get { return (IEnumerable<string>)GetValue(DateHeaderStringFormatsProperty); }
			set { SetValue(DateHeaderStringFormatsProperty, value); }
		}
		/// <summary>
		/// A non-null single format wins over the list. For example, setting DateHeaderStringFormat
		/// to "d MMM" yields a one-element sequence, and DateHeaderStringFormats is ignored until
		/// it is set back to null.
		/// </summary>
		internal IEnumerable<string> ActualDateHeaderStringFormats => (DateHeaderStringFormat == null) ? DateHeaderStringFormats : new string[] { DateHeaderStringFormat };
		[Description("Gets or sets the number of weeks that are simultaneously displayed in the Month View. This is a dependency property.")]
		public int WeekCount {
			get { return (int)GetValue(WeekCountProperty); }
			set { SetValue(WeekCountProperty, value); }
		}
		[Description("Gets or sets the minimum height of appointments in the Month View. This is a dependency property.")]
		public double AppointmentMinHeight {
			get { return (double)GetValue(AppointmentMinHeightProperty); }
			set { SetValue(AppointmentMinHeightProperty, value); }
		}
		[Description("Gets or sets a value indicating whether appointments in the Month View should be stretched to fill the time cells. This is a dependency property.")]
		public bool StretchAppointments {
			get { return (bool)GetValue(StretchAppointmentsProperty); }
			set { SetValue(StretchAppointmentsProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Scheduler should snap to the top-edge of the closest time cell row when scrolling completes. This is a dependency property.")]
		public bool IsVerticalScrollSnappingEnabled {
			get { return (bool)GetValue(IsVerticalScrollSnappingEnabledProperty); }
			set { SetValue(IsVerticalScrollSnappingEnabledProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Scheduler should snap to the left-edge of the closest time cell column when scrolling completes. This is a dependency property.")]
		public bool IsHorizontalScrollSnappingEnabled {
			get { return (bool)GetValue(IsHorizontalScrollSnappingEnabledProperty); }
			set { SetValue(IsHorizontalScrollSnappingEnabledProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the content being scrolled is stationary when a user drags the vertical scroll bar's thumb. This is a dependency property.")]
		public bool IsDeferredVerticalScrollingEnabled {
			get { return (bool)GetValue(IsDeferredVerticalScrollingEnabledProperty); }
			set { SetValue(IsDeferredVerticalScrollingEnabledProperty, value); }
		}
		[Description("Specifies whether the horizontal scrolling is per-pixel. This is a dependency property.")]
		public bool IsHorizontalPerPixelScrollingEnabled {
			get { return (bool)GetValue(IsHorizontalPerPixelScrollingEnabledProperty); }
			set { SetValue(IsHorizontalPerPixelScrollingEnabledProperty, value); }
		}
		[Description("Specifies whether the vertical scrolling is per-pixel. This is a dependency property.")]
		public bool IsVerticalPerPixelScrollingEnabled {
			get { return (bool)GetValue(IsVerticalPerPixelScrollingEnabledProperty); }
			set { SetValue(IsVerticalPerPixelScrollingEnabledProperty, value); }
		}
		[Description("Gets or sets the style of time cells in the Month View. This is a dependency property.")]
		public Style CellStyle {
			get { return (Style)GetValue(CellStyleProperty); }
			set { SetValue(CellStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of time cells in the Month View. This is a dependency property.")]
		public DataTemplate CellContentTemplate {
			get { return (DataTemplate)GetValue(CellContentTemplateProperty); }
			set { SetValue(CellContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects a time cell content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector CellContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(CellContentTemplateSelectorProperty); }
			set { SetValue(CellContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets the style of appointments in the Month View. This is a dependency property.")]
		public Style AppointmentStyle {
			get { return (Style)GetValue(AppointmentStyleProperty); }
			set { SetValue(AppointmentStyleProperty, value); }
		}
		[Description("Gets or sets the data template used to display the content of appointments in the Month View. This is a dependency property.")]
		public DataTemplate AppointmentContentTemplate {
			get { return (DataTemplate)GetValue(AppointmentContentTemplateProperty); }
			set { SetValue(AppointmentContentTemplateProperty, value); }
		}
		[Description("Gets or sets an object that selects an appointment content template based on custom logic. This is a dependency property.")]
		public DataTemplateSelector AppointmentContentTemplateSelector {
			get { return (DataTemplateSelector)GetValue(AppointmentContentTemplateSelectorProperty); }
			set { SetValue(AppointmentContentTemplateSelectorProperty, value); }
		}
		[Description("Gets or sets a value indicating whether the Month View should display its data for the working days only. This is a dependency property.")]
		public bool ShowWorkDaysOnly {
			get { return (bool)GetValue(ShowWorkDaysOnlyProperty); }
			set { SetValue(ShowWorkDaysOnlyProperty, value); }
		}
		[Description("Specifies whether to highlight even months. This is a dependency property.")]
		public bool HighlightEvenMonths {
			get { return (bool)GetValue(HighlightEvenMonthsProperty); }
			set { SetValue(HighlightEvenMonthsProperty, value); }
		}
		public override ViewType Type { get { return ViewType.MonthView; } }
		/// <summary>
		/// Yields null while the view has no scheduler. UpdateStartOnScroll, MakeAppointmentVisible
		/// and ShiftStartAndCellSelection dereference it directly, so those paths need an attached
		/// scheduler.
		/// </summary>
		internal override DevExpress.XtraScheduler.TimeIntervalCollection InnerActualVisibleIntervals {
			get { return Scheduler == null ? null : Scheduler.InnerVisibleIntervals; }
		}
		internal virtual DevExpress.XtraScheduler.WeekDays WorkDays {
			get {
				// When the view is detached, it falls back to the default value registered on the
				// scheduler's WorkDays property, so callers still get a usable work-day mask.
				return Scheduler != null ? Scheduler.WorkDays : (DevExpress.XtraScheduler.WeekDays)SchedulerControl.WorkDaysProperty.DefaultMetadata.DefaultValue;
			}
		}
		#endregion
		#region Internal Properties
		/// <summary>
		/// A wider range than the visible weeks, built by CalculateTotalViewInterval and kept
		/// starting on the scheduler's first day of week. It is reset by ExtentBoundary and
		/// UpdateViewInterval, and clipped by ApplyLimitIntervalToViewInterval.
		/// </summary>
		internal Mvvm.DateTimeRange ViewInterval { get; set; }
		/// <summary>
		/// The right-cell context menu placement applies only to a one-week view; with WeekCount 2
		/// or more the base placement is used.
		/// </summary>
		protected override bool IsRightCellContextMenuPlacementMode { get { return WeekCount < 2; } }
		#endregion
		/// <summary>
		/// Used by OnWeekCountChanged so that a WeekCount change raised while that handler's body
		/// runs does not run the body a second time.
		/// </summary>
		private Core.Locker weekCountChangedLocker = new Core.Locker();
		#region Private Properties
		private VisualData.MonthViewVisualDataBase MonthViewVisualData { get; set; }
		#endregion
		/// <summary>
		/// Without a limit, the scroll target is rounded to a week block by
		/// CalculateVisibleIntervals, and the selection moves by the gap between that block's start
		/// and the current first visible start. With a limit, the gap is turned into whole weeks by
		/// integer division, which truncates toward zero: 10 days ahead gives 1 week, and 10 days
		/// back gives -1.
		/// </summary>
		internal void UpdateStartOnScroll(DateTime start) {
			DateTime firstVisibleIntervalStart = InnerActualVisibleIntervals.First().Start;
			if(!HasLimitInterval) {
				Internal.VisibleIntervalsHelper.Update(this, start, Scheduler.CreateShiftedSelectedInterval(CalculateVisibleIntervals(start).Start - firstVisibleIntervalStart));
			}
			else {
				ShiftStartAndCellSelectionWithLimitInterval((start - firstVisibleIntervalStart).Days / 7);
			}
		}
		/// <summary>
		/// Both branches make the selection the single day of the target date. The limited branch
		/// first coerces the date into the limit interval. Visible intervals are then recomputed
		/// from Scheduler.Start as it stands after the update, rather than from the requested date.
		/// </summary>
		internal override void GoToDate(DateTime date) {
			if(!HasLimitInterval) {
				Internal.VisibleIntervalsHelper.Update(this, date, CreateMonthTodayRange(date));
				UpdateVisibleIntervals(Scheduler.Start);
			}
			else {
				DateTime newStart = Internal.LimitIntervalHelper.CoerceStart(this, date);
				Internal.VisibleIntervalsHelper.Update(this, newStart, CreateMonthTodayRange(newStart));
				UpdateVisibleIntervals(Scheduler.Start);
			}
		}
		/// <summary>
		/// Only the date part is kept, so any time of day, such as 14:30, gives a range from that
		/// day's midnight to the next midnight.
		/// </summary>
		internal Mvvm.DateTimeRange CreateMonthTodayRange(DateTime start) {
			return new Mvvm.DateTimeRange(start.Date, start.Date + TimeSpan.FromDays(1));
		}
		/// <summary>
		/// Runs as one batched action with the selection lock held throughout. The start is snapped
		/// to the week start and the end placed 7 * WeekCount days later (28 days for the default 4
		/// weeks). ViewInterval is rebuilt with one year of padding, clipped against the
		/// week-rounded limit, and then VisibleIntervalsChanged is applied immediately through
		/// ApplyChangesCore rather than queued.
		/// </summary>
		internal void ExtentBoundary(DateTime start) {
			Scheduler.ActionQueue.Batch(() => {
				using(LockSelectionIntersectionWithVisibleInterval()) {
					DateTime newStart = Internal.DaysHelper.CreateWeekStart(start.Date, Scheduler.FirstDayOfWeek);
					DateTime end = newStart.AddDays(7 * WeekCount);
					ViewInterval = CalculateTotalViewInterval(newStart, end);
					ApplyLimitIntervalToViewInterval(CreateWeekRoundedLimitInterval(end));
					Scheduler.ApplyChangesCore(Internal.SchedulerChangeActions.VisibleIntervalsChanged);
				}
			});
		}
		/// <summary>
		/// Steps by the number of whole weeks currently visible: a 28-day visible interval moves
		/// forward 4 weeks.
		/// </summary>
		public override void NavigateForward() {
			ShiftStartAndCellSelection((Scheduler.InnerVisibleIntervals.Interval.InnerDuration.Days / 7));
		}
		/// <summary>
		/// The minus is applied before the division, and C# integer division truncates toward zero,
		/// so -28 / 7 gives -4 and a 30-day interval gives -30 / 7 = -4.
		/// </summary>
		public override void NavigateBackward() {
			ShiftStartAndCellSelection((-Scheduler.InnerVisibleIntervals.Interval.InnerDuration.Days / 7));
		}
		/// <summary>
		/// Next and previous interval move by exactly one week, whatever WeekCount is.
		/// </summary>
		internal override void NavigateNextInterval() {
			ShiftStartAndCellSelection(1);
		}
		internal override void NavigatePrevInterval() {
			ShiftStartAndCellSelection(-1);
		}
		/// <summary>
		/// The start is first cut to its date. Then the day scale floors the start and ceils the
		/// end, so the result is aligned to the day scale at both ends.
		/// </summary>
		public override Mvvm.DateTimeRange RoundSelectedInterval(Mvvm.DateTimeRange interval) {
			DateTime start = interval.Start.Date;
			var scale = GetBaseTimeScale();
			start = scale.Floor(start);
			DateTime end = scale.Ceil(interval.End);
			return new Mvvm.DateTimeRange(start, end);
		}
		/// <summary>
		/// CanZoomIn keeps WeekCount at 1 or more; zooming out has no upper bound. Each change runs
		/// through OnWeekCountChanged.
		/// </summary>
		public override void ZoomIn() {
			if(!CanZoomIn())
				return;
			WeekCount--;
		}
		internal override bool CanZoomIn() {
			return WeekCount > 1;
		}
		public override void ZoomOut() {
			WeekCount++;
		}
		internal override bool CanZoomOut() {
			return true;
		}
		/// <summary>
		/// Scrolls the resource page only as far as needed. Example: FirstVisibleResourceIndex 2
		/// and ResourcesPerPage 3 show indexes 2–4; asking for index 6 sets the first index to 6 -
		/// 3 + 1 = 4, and asking for index 1 sets it to 1.
		/// </summary>
		public override void EnsureResourceVisible(ResourceItem resource) {
			int resourceIndex = VisibleResources.IndexOf(resource);
			if(FirstVisibleResourceIndex > resourceIndex)
				FirstVisibleResourceIndex = resourceIndex;
			else
				if(FirstVisibleResourceIndex + ResourcesPerPage <= resourceIndex)
					FirstVisibleResourceIndex = resourceIndex - ResourcesPerPage + 1;
		}
		/// <summary>
		/// Appointment selection is cleared before cells move, all inside one batch. Every grouping
		/// other than Date, including None, uses the resource selection manager. Only when
		/// extending a selection is the selection lock held around the move.
		/// </summary>
		internal override void MoveSelection(SelectionAction direction, bool continueSelection) {
			Scheduler.ActionQueue.Batch(() => {
				Scheduler.AppointmentSelectionController.ClearSelection();
				Internal.MonthViewCellSelectionManager selectionManager = null;
				if(Scheduler.ActualGroupType != DevExpress.XtraScheduler.SchedulerGroupType.Date)
					selectionManager = new Internal.MonthViewGroupByResourceSelectionManager(Scheduler, this);
				else
					selectionManager = new Internal.MonthViewGroupByDateCellSelectionManager(Scheduler, this);
				if(continueSelection) {
					using(LockSelectionIntersectionWithVisibleInterval()) {
						selectionManager.MoveSelection(direction, continueSelection);
					}
				}
				else
					selectionManager.MoveSelection(direction, continueSelection);
			});
		}
		internal override void MakeAppointmentVisible(AppointmentItem appointment) {
			// The check excludes the bounds, so an appointment that only touches an edge of the
			// visible range counts as not visible. In that case the start jumps to the week
			// containing the appointment's start.
			if(!InnerActualVisibleIntervals.Interval.IntersectsWithExcludingBoundsEx(appointment.ToTimeInterval())) {
				DateTime startOfWeek = Internal.DaysHelper.CreateWeekStart(appointment.Start, Scheduler.FirstDayOfWeek);
				Scheduler.Start = startOfWeek;
			}
		}
		/// <summary>
		/// Both the base VisualData and the typed MonthViewVisualData are set to the same new
		/// object. While the view is detached, the old visual data is kept.
		/// </summary>
		internal override void RecreateVisualData() {
			if(this.Scheduler != null)
				this.VisualData = MonthViewVisualData = CreateVisualData();
		}
		private VisualData.MonthViewVisualDataBase CreateVisualData() {
			switch(Scheduler.ActualGroupType) {
				case DevExpress.XtraScheduler.SchedulerGroupType.None:
					return new VisualData.MonthViewGroupByNoneVisualData(this);
				case DevExpress.XtraScheduler.SchedulerGroupType.Resource:
					return new VisualData.MonthViewGroupByResourceVisualData(this);
				case DevExpress.XtraScheduler.SchedulerGroupType.Date:
					return new VisualData.MonthViewGroupByDateVisualData(this);
			}
			// Any group type not matched above falls back to the resource layout.
			return new VisualData.MonthViewGroupByResourceVisualData(this);
		}
		/// <summary>
		/// Day granularity drives RoundSelectedInterval, CreateDefaultSelectedInterval and the
		/// work-day searches in IntersectWithVisibleIntervals.
		/// </summary>
		internal override ITimeScale GetBaseTimeScale() {
			return new TimeScaleDay();
		}
		internal override Mvvm.DateTimeRange CreateDefaultSelectedInterval() {
			// The default selection is the day-scale range containing the first visible instant.
			DateTime start = GetVisibleRange().Start;
			var scale = GetBaseTimeScale();
			return scale.GetTimeRange(start);
		}
		internal override DevExpress.XtraScheduler.TimeIntervalCollection CalculateVisibleIntervals(DateTime start) {
			// The cast relies on CreateInnerVisibleIntervals returning a WeekIntervalCollection,
			// which carries the scheduler's first day of week used by RoundToStart.
			DevExpress.XtraScheduler.WeekIntervalCollection resultVisibleIntervals = (DevExpress.XtraScheduler.WeekIntervalCollection)CreateInnerVisibleIntervals();
			DateTime intervalStart = resultVisibleIntervals.RoundToStart(new DevExpress.XtraScheduler.TimeInterval(start, TimeSpan.Zero));
			// The block spans 7 * WeekCount days from the rounded start; 4 weeks give 28 days.
			DateTime intervalEnd = intervalStart.AddSafe(TimeSpan.FromDays(7 * WeekCount));
			resultVisibleIntervals.Add(new DevExpress.XtraScheduler.TimeInterval(intervalStart, intervalEnd));
			// This method is not side-effect free: besides returning the block, it updates
			// ViewInterval. The limit clip then applies only when a limit is set and ViewInterval
			// is not empty. Callers that only need the rounded start, such as the shift paths,
			// still trigger this update.
			UpdateViewInterval(intervalStart, intervalEnd);
			if(!ViewInterval.IsEmpty && HasLimitInterval) {
				ApplyLimitIntervalToViewInterval(CreateWeekRoundedLimitInterval(intervalEnd));
			}
			return resultVisibleIntervals;
		}
		/// <summary>
		/// After the base update, the visual data is flagged to scroll back to the view start.
		/// </summary>
		internal override void UpdateVisibleIntervals(DevExpress.XtraScheduler.TimeIntervalCollection visibleIntervals) {
			base.UpdateVisibleIntervals(visibleIntervals);
			if(MonthViewVisualData != null)
				MonthViewVisualData.ShouldScrollToStart = true;
		}
		/// <summary>
		/// ViewInterval is rebuilt only when it is empty or the new block reaches outside it, so
		/// scrolling inside the padded range keeps it unchanged. The range is then realigned so it
		/// starts on FirstDayOfWeek, with both ends moved by the same number of days. Example:
		/// Monday (1) minus Wednesday (3) gives -2, moving both ends two days back; Saturday (6)
		/// minus Sunday (0) gives +6.
		/// </summary>
		private void UpdateViewInterval(DateTime viewStart, DateTime viewEnd) {
			DayOfWeek firstDayOfWeek = Scheduler.FirstDayOfWeek;
			if(ViewInterval.IsEmpty || (viewStart < ViewInterval.Start || viewEnd > ViewInterval.End)) {
				ViewInterval = CalculateTotalViewInterval(viewStart, viewEnd);
				if(MonthViewVisualData != null)
					MonthViewVisualData.ShouldScrollToStart = true;
			}
			if(!ViewInterval.IsEmpty) {
				if(ViewInterval.Start.DayOfWeek != firstDayOfWeek) {
					int days = firstDayOfWeek - ViewInterval.Start.DayOfWeek;
					ViewInterval = new Mvvm.DateTimeRange(ViewInterval.Start.AddDays(days), ViewInterval.End.AddDays(days));
				}
			}
		}
		/// <summary>
		/// With ShowWorkDaysOnly set, the visible range is first trimmed to its first and last work
		/// days, but only if that trimmed range is non-empty. The selection is intersected with it,
		/// and then each end of the intersection is moved onto a work day. The end is tested by the
		/// weekday of its exclusive end instant. If the adjusted start is not before the adjusted
		/// end, the result falls back to the span from that start to the start of the next
		/// day-scale range.
		/// </summary>
		internal override Mvvm.DateTimeRange IntersectWithVisibleIntervals(Mvvm.DateTimeRange selection) {
			Mvvm.DateTimeRange visibleRange = GetVisibleRange();
			DevExpress.XtraScheduler.WeekDays workDays = Scheduler.WorkDays;
			if(ShowWorkDaysOnly && !visibleRange.IsEmpty) {
				ITimeScale scale = GetBaseTimeScale();
				DateTime workWeekDayStart = visibleRange.Start;
				if(!Internal.DaysHelper.IsWorkDay(workWeekDayStart.DayOfWeek, workDays))
					workWeekDayStart = scale.GetNextTimeRange(workWeekDayStart, range => Internal.DaysHelper.IsWorkDay(range.Start.DayOfWeek, workDays)).Start;
				DateTime workWeekDayEnd = scale.GetPrevTimeRange(visibleRange.End, range => Internal.DaysHelper.IsWorkDay(range.Start.DayOfWeek, workDays)).End;
				if(workWeekDayStart < workWeekDayEnd) {
					visibleRange = new Mvvm.DateTimeRange(workWeekDayStart, workWeekDayEnd);
				}
			}
			Mvvm.DateTimeRange intersectedRange = visibleRange.Intersect(selection, true);
			if(ShowWorkDaysOnly && !intersectedRange.IsEmpty) {
				ITimeScale scale = GetBaseTimeScale();
				DateTime workWeekDayStart = intersectedRange.Start;
				if(!Internal.DaysHelper.IsWorkDay(workWeekDayStart.DayOfWeek, workDays))
					workWeekDayStart = scale.GetNextTimeRange(workWeekDayStart, range => Internal.DaysHelper.IsWorkDay(range.Start.DayOfWeek, workDays)).Start;
				DateTime workWeekDayEnd = intersectedRange.End;
				if(!Internal.DaysHelper.IsWorkDay(workWeekDayEnd.DayOfWeek, workDays))
					workWeekDayEnd = scale.GetPrevTimeRange(workWeekDayEnd, range => Internal.DaysHelper.IsWorkDay(range.Start.DayOfWeek, workDays)).End;
				return new Mvvm.DateTimeRange(workWeekDayStart, workWeekDayStart < workWeekDayEnd ? workWeekDayEnd : scale.GetNextTimeRange(workWeekDayStart).Start);
			}
			return intersectedRange;
		}
		protected override DevExpress.XtraScheduler.TimeIntervalCollection CreateInnerVisibleIntervals() {
			// The week collection takes the scheduler's current first day of week, which the cast
			// in CalculateVisibleIntervals depends on.
			return new DevExpress.XtraScheduler.WeekIntervalCollection() { FirstDayOfWeek = Scheduler.FirstDayOfWeek };
		}
		/// <summary>
		/// Overridden with an empty body, so a Start change does no month-specific work here.
		/// Recalculation happens in the navigation paths that call VisibleIntervalsHelper.Update
		/// and UpdateVisibleIntervals.
		/// </summary>
		protected override void OnStartChangedCore(DateTime newValue) {
		}
		/// <summary>
		/// The limit interval is widened to whole weeks. If the view's end reaches past it, the end
		/// is extended to the view end, so clipping never cuts the current visible block short at
		/// the end.
		/// </summary>
		private Mvvm.DateTimeRange CreateWeekRoundedLimitInterval(DateTime viewEnd) {
			var roundedInterval = Internal.DaysHelper.CreateWeekRange(Scheduler.LimitInterval, Scheduler.FirstDayOfWeek);
			if(viewEnd > roundedInterval.End) {
				return new Mvvm.DateTimeRange(roundedInterval.Start, viewEnd);
			}
			return roundedInterval;
		}
		/// <summary>
		/// After clipping, a ViewInterval shorter than WeekCount whole weeks is extended at its
		/// end. For example, with WeekCount 4 and 14 clipped days (2 weeks), 14 days are added to
		/// reach 4 weeks.
		/// </summary>
		private void ApplyLimitIntervalToViewInterval(Mvvm.DateTimeRange weekRoundedLimitInterval) {
			ViewInterval = ViewInterval.Intersect(weekRoundedLimitInterval, true);
			var weekCount = ViewInterval.Duration.Days / 7;
			if(weekCount < WeekCount) {
				int days = (WeekCount - weekCount) * 7;
				ViewInterval = new Mvvm.DateTimeRange(ViewInterval.Start, ViewInterval.End.AddDays(days));
			}
		}
		/// <summary>
		/// Ignored while the view is detached or the scheduler is not yet initialized. Otherwise
		/// the visible intervals are recomputed from the current Start with the new count, and the
		/// change is queued.
		/// </summary>
		void OnWeekCountChanged(int oldValue, int newValue) {
			weekCountChangedLocker.DoLockedActionIfNotLocked(() => {
				if(Scheduler == null || !Scheduler.IsInitialized) return;
				UpdateVisibleIntervals(Scheduler.Start);
				QueueOrRunApplyChanges(Internal.SchedulerChangeActions.VisibleIntervalsChanged);
			});
		}
		/// <summary>
		/// The intervals are refreshed first, so the queued ActiveViewChanged sees the work-day
		/// trimming in effect.
		/// </summary>
		void ShowWorkDaysOnlyChanged() {
			Update(Internal.UpdateActions.UpdateIntervals);
			QueueOrRunApplyChanges(Internal.SchedulerChangeActions.ActiveViewChanged);
		}
		/// <summary>
		/// Without a limit, Start moves by whole weeks. The selection then shifts by the gap
		/// between the new week-rounded block start and the current first visible start, so it
		/// keeps its position relative to the view.
		/// </summary>
		void ShiftStartAndCellSelection(int shiftedWeeks) {
			if(!HasLimitInterval) {
				DateTime newStart = Scheduler.Start.AddDays(shiftedWeeks * 7);
				Internal.VisibleIntervalsHelper.Update(this, newStart, Scheduler.CreateShiftedSelectedInterval(CalculateVisibleIntervals(newStart).Start - InnerActualVisibleIntervals[0].Start));
			}
			else {
				ShiftStartAndCellSelectionWithLimitInterval(shiftedWeeks);
			}
		}
		void ShiftStartAndCellSelectionWithLimitInterval(int shiftedWeeks) {
			// The limit helper can return null; in that case nothing changes and the view stays
			// where it is.
			var start = Internal.LimitIntervalHelper.CreateWeekStartOnShift(Scheduler.LimitInterval, Scheduler.FirstDayOfWeek, InnerActualVisibleIntervals.Start, Scheduler.Start, WeekCount, shiftedWeeks);
			if(start != null) {
				DateTime newStart = start.Value;
				Internal.VisibleIntervalsHelper.Update(this, newStart, Internal.LimitIntervalHelper.CreateShiftedSelectedInterval(this, newStart));
			}
		}
		/// <summary>
		/// The visible range is padded by one year on each side, and both ends are then snapped to
		/// week starts, giving about two years plus the visible weeks. This lets scrolling within
		/// that span avoid rebuilding ViewInterval.
		/// </summary>
		private Mvvm.DateTimeRange CalculateTotalViewInterval(DateTime viewStart, DateTime viewEnd) {
			DateTime start = viewStart.AddYearsSafe(-1);
			DateTime end = viewEnd.AddYearsSafe(1);
			start = Internal.DaysHelper.CreateWeekStart(start, Scheduler.FirstDayOfWeek);
			end = Internal.DaysHelper.CreateWeekStart(end, Scheduler.FirstDayOfWeek);
			return new Mvvm.DateTimeRange(start, end);
		}
	}
}
