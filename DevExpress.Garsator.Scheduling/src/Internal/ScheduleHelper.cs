/*
 * Computes work-day and work-hour spans for a scheduler, walks time-scale ranges over them, and
 * bridges these types to XtraScheduler for scale conversion, date-navigator syncing and iCalendar
 * export. WorkTimeHelper reads work days from the scheduler's WorkDays flags and work hours from
 * the active view, falling back to dependency-property defaults when no scheduler is given.
 * CalcRangeWidth turns a range into a width in scale units, and GetTimeRangeScaled merges
 * consecutive scale ranges until that width reaches a minimum. The exporter first builds Xtra
 * appointments into a cache, then exports base appointments and looks up their exceptions in the
 * same cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.iCalendar.Components;
using DevExpress.Garsator.Editors.DateNavigator;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class WorkTimeHelper {
		public static bool IsWorkDay(DateTime date, SchedulerControl scheduler = null) {
			WeekDays workDays = scheduler?.WorkDays ?? (WeekDays)SchedulerControl.WorkDaysProperty.DefaultMetadata.DefaultValue;
			// ToWeekDays maps the day to a single WeekDays flag, so HasFlag tests whether that day
			// is in the work-day set.
			return workDays.HasFlag(XtraScheduler.Native.DateTimeHelper.ToWeekDays(date.Date.DayOfWeek));
		}
		/// <summary>
		/// Returns a one-element list holding a single range, which is the same for every date.
		/// </summary>
		public static IEnumerable<TimeSpanRange> GetWorkingHours(DateTime date, SchedulerControl scheduler = null) {
			if (scheduler == null)
				return new List<TimeSpanRange>() { (TimeSpanRange)SchedulerControl.WorkTimeProperty.DefaultMetadata.DefaultValue };
			var viewBase = scheduler.ActiveView as SchedulerViewBase;
			return new List<TimeSpanRange>() { viewBase == null ? scheduler.WorkTime : viewBase.ActualWorkTime };
		}
		/// <summary>
		/// True when any part of the range overlaps working hours. A multi-day range is cut into
		/// per-day pieces that are checked by recursion; for example, Mon 16:00 to Tue 10:00 with
		/// hours 9:00–18:00 tests Mon 16:00 to the last tick of Monday first and returns true.
		/// </summary>
		public static bool IsWorkTimeRange(DateTimeRange range, SchedulerControl scheduler = null) {
			var workingHours = GetWorkingHours(range.Start.Date, scheduler);
			if (range.Start.Date != range.End.Date) {
				for (DateTime date = range.Start.Date; date < range.End; date = date.AddDays(1)) {
					var start = date < range.Start ? range.Start : date;
					// Ending at the last tick of the day keeps the piece on one date, so the
					// recursive call takes the single-day branch.
					var end = (date.AddDays(1).AddTicks(-1) > range.End) ? range.End : date.AddDays(1).AddTicks(-1);
					if (IsWorkTimeRange(new DateTimeRange(start, end), scheduler))
						return true;
				}
			} else {
				foreach (var workTime in workingHours) {
					if (new TimeSpanRange(range.Start.TimeOfDay, range.End.TimeOfDay).Intersect(workTime) != TimeSpanRange.Zero)
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Sums the runs of work days; when work hours only is set, each run is clipped further to
		/// working hours before summing.
		/// </summary>
		public static TimeSpan GetWorkTimeDuration(DateTimeRange range, bool wokrHoursOnly = false, SchedulerControl scheduler = null) {
			TimeSpan duration = TimeSpan.Zero;
			foreach (var workDateRange in ExcludeNonWorkingDates(range, scheduler)) {
				if (wokrHoursOnly) {
					foreach (var workTimeRange in ExcludeNonWorkingTime(workDateRange, scheduler)) {
						duration += workTimeRange.Duration;
					}
				} else {
					duration += workDateRange.Duration;
				}
			}
			return duration;
		}
		/// <summary>
		/// Yields the longest runs of consecutive work days. With Mon–Fri work days, Fri 12:00 to
		/// Tue 12:00 yields Fri 12:00 to Sat 0:00, then Mon 0:00 to Tue 12:00. A run may start
		/// mid-day, but skipping a non-work day moves to the next midnight.
		/// </summary>
		public static IEnumerable<DateTimeRange> ExcludeNonWorkingDates(DateTimeRange range, SchedulerControl scheduler = null) {
			DateTime curr = range.Start;
			while (curr < range.End) {
				while (!WorkTimeHelper.IsWorkDay(curr, scheduler)) {
					curr = curr.Date.AddDays(1);
					if (curr >= range.End) yield break;
				}
				var end = curr.Date;
				// End starts at midnight of the current day and advances whole days while they are
				// work days.
				while (WorkTimeHelper.IsWorkDay(end, scheduler) && end < range.End) {
					end = end.AddDays(1);
				}
				// The last step can pass range.End, so the run is clamped back to it.
				end = end > range.End ? range.End : end;
				yield return new DateTimeRange(curr, end);
				curr = end;
			}
		}
		public static IEnumerable<DateTimeRange> ExcludeNonWorkingTime(DateTimeRange range, SchedulerControl scheduler = null) {
			for (DateTime date = range.Start.Date; date < range.End; date = date.AddDays(1)) {
				var start = date < range.Start ? range.Start : date;
				// Using the last tick instead of the next midnight keeps end.TimeOfDay inside the
				// same day, where midnight would read as zero.
				var end = (date.AddDays(1).AddTicks(-1) > range.End) ? range.End : date.AddDays(1).AddTicks(-1);
				foreach (var workingHours in GetWorkingHours(date, scheduler)) {
					var intersection = workingHours.Intersect(new TimeSpanRange(start.TimeOfDay, end.TimeOfDay), true);
					if (intersection.IsZero) continue;
					// Intersections are times of day, so they are added back onto the date to form
					// absolute ranges.
					yield return new DateTimeRange(date.Add(intersection.Start), date.Add(intersection.End));
				}
			}
		}
		/// <summary>
		/// Width is duration divided by scaleUnit; for example, three days at a one-hour unit gives
		/// 72.
		/// </summary>
		public static double CalcRangeWidth(DateTimeRange range, TimeSpan scaleUnit, bool showWorkDatesOnly = false, bool showWorkHoursOnly = false, SchedulerControl scheduler = null) {
			if (!showWorkDatesOnly) {
				return range.Duration.Divide(scaleUnit);
			} else {
				return GetWorkTimeDuration(range, showWorkHoursOnly, scheduler).Divide(scaleUnit);
			}
		}
	}
	public static class TimeScaleExtensions {
		/// <summary>
		/// Counts scale ranges from the floored start to the ceiled end, stepping with
		/// GetNextTimeRange, so non-work ranges are not counted.
		/// </summary>
		public static int GetIntervalCount(this ITimeScale scale, DateTimeRange range) {
			DateTime start = scale.Floor(range.Start);
			DateTime end = scale.Ceil(range.End);
			int res = 0;
			while (start < end) {
				start = scale.GetNextTimeRange(start).Start;
				res++;
			}
			return res;
		}
		/// <summary>
		/// Turns a width back into an end date by adding up work ranges. With a one-hour unit,
		/// width 2.5 and hourly ranges, the total reaches 3h after three ranges, the remainder is
		/// -0.5h, and the result is half an hour before the third range ends.
		/// </summary>
		public static DateTime CalculateEndDate(this ITimeScale scale, DateTime start, TimeSpan scaleUnit, double actualWidth) {
			var durationSpan = scaleUnit.MultiplyExact(actualWidth);
			bool workTime;
			// The range starts at start, not at the slot start, so only the rest of the current
			// slot counts.
			var range = new DateTimeRange(start, scale.GetTimeRange(start, out workTime).End);
			if (!workTime)
				range = scale.GetNextTimeRange(start);
			if (durationSpan < range.Duration)
				return start.Add(durationSpan);
			var totalDurationSpan = range.Duration;
			while (totalDurationSpan < durationSpan) {
				workTime = false;
				while (!workTime) {
					range = scale.GetTimeRange(range.End, out workTime);
				}
				totalDurationSpan += range.Duration;
			}
			// The remainder is zero or negative, so it steps back from the end of the last range
			// added.
			var remainder = durationSpan - totalDurationSpan;
			return range.End.Add(remainder);
		}
		/// <summary>
		/// Grows the range until its width in scale units reaches minRangeWidth. For an hourly
		/// scale at a one-hour unit, one range is only 1 wide, so twenty ranges are merged. The
		/// scale must be a TimeScaleBase for the cast to succeed.
		/// </summary>
		public static DateTimeRange GetTimeRangeScaled(this ITimeScale scale, DateTime date, TimeSpan scaleUnit, double minRangeWidth = 20, bool showWorkTimeOnly = false, bool showWorkHoursOnly = false) {
			bool workTime = false;
			DateTimeRange res = scale.GetTimeRange(date, out workTime);
			res = workTime ? res : scale.GetNextTimeRange(date);
			double itemsWidth = WorkTimeHelper.CalcRangeWidth(res, scaleUnit, showWorkTimeOnly, showWorkHoursOnly, ((TimeScaleBase)scale).Scheduler);
			while (itemsWidth < minRangeWidth) {
				// Asking for the last tick inside res makes GetNextTimeRange return the range that
				// follows it.
				var nr = scale.GetNextTimeRange(res.End.AddTicks(-1));
				res = new DateTimeRange(res.Start, nr.End);
				itemsWidth = WorkTimeHelper.CalcRangeWidth(res, scaleUnit, showWorkTimeOnly, showWorkHoursOnly, ((TimeScaleBase)scale).Scheduler);
			}
			return res;
		}
		public static DateTimeRange GetTimeRange(this ITimeScale scale, DateTime date) {
			bool workTime;
			return scale.GetTimeRange(date, out workTime);
		}
		/// <summary>
		/// Takes the length of the first range, so the result is only meaningful for scales whose
		/// ranges are all the same length.
		/// </summary>
		public static TimeSpan GetDuration(this ITimeScale scale) {
			return scale.GetTimeRange(DateTime.MinValue).Duration;
		}
		public static DateTimeRange GetPrevTimeRange(this ITimeScale scale, DateTime date) {
			return scale.GetPrevTimeRange(date, _ => true);
		}
		/// <summary>
		/// Walks back to the nearest earlier range that is work time and passes the predicate. A
		/// range starting at DateTime.MinValue is returned whether or not it matches.
		/// </summary>
		public static DateTimeRange GetPrevTimeRange(this ITimeScale scale, DateTime date, Func<DateTimeRange, bool> predicate) {
			bool workTime;
			DateTimeRange res = scale.GetTimeRange(date, out workTime);
			// Stopping here avoids calling AddTicks(-1) on DateTime.MinValue, which would throw.
			if (res.Start == DateTime.MinValue)
				return res;
			res = scale.GetTimeRange(res.Start.AddTicks(-1), out workTime);
			if (res.Start == DateTime.MinValue)
				return res;
			workTime = workTime && predicate(res);
			for (DateTime currDate = res.Start.AddTicks(-1); !workTime && currDate > DateTime.MinValue; currDate = res.Start.AddTicks(-1)) {
				res = scale.GetTimeRange(currDate, out workTime);
				workTime = workTime && predicate(res);
				if (res.Start <= DateTime.MinValue) break;
			}
			return res;
		}
		public static DateTimeRange GetNextTimeRange(this ITimeScale scale, DateTime date) {
			return scale.GetNextTimeRange(date, _ => true);
		}
		/// <summary>
		/// Mirror of GetPrevTimeRange: it moves forward through range ends and stops at a range
		/// ending at DateTime.MaxValue.
		/// </summary>
		public static DateTimeRange GetNextTimeRange(this ITimeScale scale, DateTime date, Func<DateTimeRange, bool> predicate) {
			bool workTime;
			DateTimeRange res = scale.GetTimeRange(date, out workTime);
			if (res.End == DateTime.MaxValue)
				return res;
			res = scale.GetTimeRange(res.End, out workTime);
			workTime = workTime && predicate(res);
			for (DateTime currDate = res.End; !workTime && currDate < DateTime.MaxValue; currDate = res.End) {
				res = scale.GetTimeRange(currDate, out workTime);
				workTime = workTime && predicate(res);
			}
			return res;
		}
		/// <summary>
		/// Walks back from date until it finds a work-time range and returns that range's start.
		/// </summary>
		public static DateTime Floor(this ITimeScale scale, DateTime date) {
			bool workTime = false;
			var workTimeDate = DateTime.MinValue;
			var currDate = date;
			while (!workTime && currDate > DateTime.MinValue) {
				var range = scale.GetTimeRange(currDate, out workTime);
				workTimeDate = range.Start;
				if (range.Start > DateTime.MinValue)
					currDate = range.Start.AddTicks(-1);
			}
			return workTimeDate;
		}
		/// <summary>
		/// Returns date when it starts a work range. If date falls inside a work range, it returns
		/// that range's end. Otherwise it skips forward past non-work ranges.
		/// </summary>
		public static DateTime Ceil(this ITimeScale scale, DateTime date) {
			bool workTime = false;
			var workTimeDate = date;
			while (!workTime && workTimeDate < DateTime.MaxValue) {
				var range = scale.GetTimeRange(workTimeDate, out workTime);
				if (workTime && workTimeDate == range.Start)
					return workTimeDate;
				if (range.End <= DateTime.MaxValue)
					workTimeDate = range.End;
			}
			return workTimeDate;
		}
	}
	public static class TimeScaleHelper {
		/// <summary>
		/// Work-day and work-hour scales map to plain day and hour scales. Any other type gives
		/// null, which ConvertToXtraTimeScales drops.
		/// </summary>
		public static XtraScheduler.TimeScale ConvertToXtraTimeScale(ITimeScale scale) {
			if (scale is TimeScaleYear)
				return new XtraScheduler.TimeScaleYear() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is TimeScaleQuarter)
				return new XtraScheduler.TimeScaleQuarter() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is TimeScaleMonth)
				return new XtraScheduler.TimeScaleMonth() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is TimeScaleWeek)
				return new XtraScheduler.TimeScaleWeek() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is TimeScaleDay || scale is TimeScaleWorkDay)
				return new XtraScheduler.TimeScaleDay() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is TimeScaleHour || scale is TimeScaleWorkHour)
				return new XtraScheduler.TimeScaleHour() { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			if (scale is FixedTimeScale)
				return new XtraScheduler.TimeScaleFixedInterval(((FixedTimeScale)scale).Scale) { Visible = scale.ShowHeaders, Enabled = scale.IsEnabled };
			return null;
		}
		public static IEnumerable<XtraScheduler.TimeScale> ConvertToXtraTimeScales(IEnumerable<ITimeScale> scales) {
			return scales.Select(x => ConvertToXtraTimeScale(x)).Where(x => x != null).ToList();
		}
	}
	/// <summary>
	/// Only Select and VisibleDateRangeChanged forward to the style settings; the other callbacks
	/// do nothing.
	/// </summary>
	public class SchedulerNavigationCallbackService : INavigationCallbackService {
		private SchedulerDateNavigatorStyleSettings styleSettings;
		public SchedulerNavigationCallbackService(SchedulerDateNavigatorStyleSettings styleSettings) {
			Guard.ArgumentNotNull(styleSettings, "styleSettings");
			this.styleSettings = styleSettings;
		}
		public void ChangeView(DateNavigatorCalendarView state) {
		}
		public void Move(DateTime dateTime) {
		}
		public void Scroll(TimeSpan offset) {
		}
		public void Select(IList<DateTime> selectedDates) {
			styleSettings.SyncSchedulerWithNavigator(selectedDates);
		}
		public void VisibleDateRangeChanged(bool isScrolling) {
			// Range changes are forwarded only while the navigator shows the month view.
			if (styleSettings.DateNavigator.CalendarView == DateNavigatorCalendarView.Month)
				styleSettings.NavigatorVisibleDateRangeChanged(isScrolling);
		}
	}
	public class ICalendarContainer : XtraScheduler.iCalendar.Components.iCalendarContainer {
		public ICalendarContainer()
			: base() {
		}
	}
	class InnerICalendarExporter : XtraScheduler.iCalendar.iCalendarExporter {
		readonly SchedulerControl scheduler;
		readonly Dictionary<Appointment, AppointmentItem> cache;
		public InnerICalendarExporter(SchedulerControl scheduler)
			: this(scheduler, scheduler.AppointmentItems) {
		}
		public InnerICalendarExporter(SchedulerControl scheduler, IEnumerable<AppointmentItem> appointments) {
			this.scheduler = scheduler;
			Initialize(this.scheduler.TimeZoneEngine);
			cache = new Dictionary<Appointment, AppointmentItem>();
			// Fills the cache with each created Xtra appointment mapped to its source item.
			XtraItemConverter.CreateXtraAppointments(this.scheduler, appointments, cache);
			// Only base appointments go into Appointments; their exceptions are reached through
			// ExportPatternExceptions.
			var bases = cache.Keys.Where(a => a.IsBase);
			this.Appointments.Capacity = bases.Count();
			this.Appointments.AddRange(bases.ToList());
		}
		public override void Export(Stream stream) {
			ResetTermination();
			ExportCore(stream);
		}
		protected internal override int CalculateSourceObjectCount() {
			return scheduler.AppointmentItems.Count;
		}
		protected internal override XtraScheduler.AppointmentStatusType GetStatusTypeById(object statusId) {
			// An unknown status id falls back to the default status item.
			var statusItem = scheduler.GetStatusItemById(statusId) ?? AppointmentStatusItem.Default;
			return statusItem.Type;
		}
		protected internal override IAppointmentLabel GetLabelByIndex(int index) {
			return XtraItemConverter.CreateXtraLabel(scheduler.LabelItems[index]);
		}
		protected internal override iCalendarContainer CreateCalendarContainer() {
			return new ICalendarContainer();
		}
		protected internal override void ExportPatternExceptions(Appointment pattern, VEvent vPattern) {
			// Exceptions are matched to the pattern by RecurrenceInfoId, among the appointments
			// this exporter created.
			var exceptions = cache.Keys.Where(a => a.IsException && ((XtraScheduler.Native.IInternalAppointment)a).RecurrenceInfoId.Equals(((XtraScheduler.Native.IInternalAppointment)pattern).RecurrenceInfoId));
			foreach (var exception in exceptions) {
				if (exception.Type == XtraScheduler.AppointmentType.DeletedOccurrence)
					ExportPatternDeletedOccurrence(pattern, exception, vPattern);
				else
					ExportPatternChangedOccurrence(pattern, exception, vPattern);
			}
		}
		/// <summary>
		/// Returns null for any appointment that is not in this exporter's cache.
		/// </summary>
		internal AppointmentItem FindAppointmentItem(Appointment appointment) {
			AppointmentItem ai;
			if (!cache.TryGetValue(appointment, out ai))
				return null;
			return ai;
		}
	}
}
