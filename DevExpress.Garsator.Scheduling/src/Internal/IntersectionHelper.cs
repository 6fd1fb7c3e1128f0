/*
 * Finds the appointments that collide with a given appointment, for edit or clone checks and for
 * drag checks, by testing resource overlap and then time overlap. For recurring patterns it
 * expands occurrences and exceptions through a PatternController. It uses the scheduler's shared
 * controller when that controller already holds the pattern, and otherwise registers the pattern
 * in a short-lived local controller that is removed afterwards. Before two patterns are expanded
 * against each other, each recurrence rule is split into RecPart pieces, and a pair whose
 * same-kind pieces can never coincide is rejected without expansion.
 */
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.Native;
using DevExpress.XtraScheduler;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;


namespace DevExpress.Garsator.Scheduling.Internal {
	static class IntersectionHelper {
		/// <summary>
		/// Returns the appointments that collide with cloneItem. A pattern clone is checked against
		/// other patterns rule by rule and against plain items through its own occurrences. A plain
		/// clone is checked against the occurrences of other patterns and against the intervals of
		/// plain items. The resource test is computed first for every candidate.
		/// </summary>
		public static List<AppointmentItem> CreateIntersectedAppointments(SchedulerControl scheduler, AppointmentItem sourceItem, AppointmentItem cloneItem, List<AppointmentItem> appointments = null, bool isNew = false) {
			List<AppointmentItem> list = new List<AppointmentItem>();
			bool showOnlyResourceAppointments = scheduler.ShowOnlyResourceAppointments;
			if (appointments == null)
				appointments = scheduler.AppointmentItems.ToList();
			// When isNew is false the source is already among the appointments and is dropped by
			// reference, so it cannot collide with itself.
			appointments = isNew ? appointments : appointments.Where(a => a != sourceItem).ToList();
			PatternController<AppointmentItem> controller = scheduler.AppointmentItems.PatternController;
			if (cloneItem.Type == AppointmentType.Pattern) {
				// Computed once and reused for every non-pattern candidate below.
				DateTimeRange queryInterval = GetAppointmentQueryInterval(cloneItem);
				foreach (AppointmentItem appointment in appointments) {
					bool isIntersectedByResources = AreIntersectingByResources(showOnlyResourceAppointments, cloneItem, appointment);
					if (appointment.Type == AppointmentType.Pattern) {
						if (isIntersectedByResources && AreIntersectingPatternsByIntervals(controller, appointment, cloneItem))
							list.Add(appointment);
					} else {
						DateTimeRange interval = appointment.Interval;
						// The cheap interval and resource tests run first; only then is the clone
						// expanded, and only within this appointment's interval.
						if (AreIntersectsWith(interval, queryInterval) && isIntersectedByResources && HasOccurrencesAndExceptions(controller, cloneItem, interval))
							list.Add(appointment);
					}
				}
			} else {
				DateTimeRange interval = cloneItem.Interval;
				foreach (AppointmentItem appointment in appointments) {
					bool isIntersectedByResources = AreIntersectingByResources(showOnlyResourceAppointments, cloneItem, appointment);
					if (appointment.Type == AppointmentType.Pattern) {
						// The generated occurrences are added instead of the pattern, keeping only
						// those that truly overlap and are not the source instance.
						if (isIntersectedByResources && HasOccurrencesAndExceptions(controller, appointment, interval))
							list.AddRange(scheduler.GetOccurrencesAndExceptions(appointment, interval)
								.Where(e => e != sourceItem && AreIntersectsWith(e.Interval, interval)));
					} else {
						DateTimeRange appointmentInterval = appointment.Interval;
						bool intersectionByIntervals = AreIntersectsWith(appointmentInterval, interval);
						if (intersectionByIntervals && isIntersectedByResources)
							list.Add(appointment);
					}
				}
			}
			// An empty list must return here because list[0] below would throw; with three or more
			// hits the same-appointment check is skipped.
			if (list.Count > 2 || list.Count == 0)
				return list.Distinct().ToList();
			// With one or two hits, the first may be the source itself under another instance,
			// such as the same occurrence of the same pattern. In that case that hit is removed.
			if (!isNew && AreTheSameAppointments(controller, list[0], sourceItem))
				list.RemoveAt(0);
			// Distinct uses the default equality of AppointmentItem, so an item added twice
			// appears once.
			return list.Distinct().ToList();
		}
		/// <summary>
		/// For a pattern, QueryInterval is read again while the pattern is registered in a
		/// throwaway controller, and that second value is returned; the controller entry is removed
		/// before returning.
		/// </summary>
		static DateTimeRange GetAppointmentQueryInterval(AppointmentItem appt) {
			DateTimeRange result = appt.QueryInterval;
			if (appt.IsPattern) {
				PatternController<AppointmentItem> localController = new PatternController<AppointmentItem>(CreateOccurrence, DisposeOccurrence);
				localController.Add(appt.RecurrenceInfoId, appt);
				result = appt.QueryInterval;
				localController.Remove(appt.RecurrenceInfoId, false);
			}
			return result;
		}
		/// <summary>
		/// First runs the rule-based test; if it cannot rule out a collision and both patterns
		/// never end, it is accepted as a collision because the occurrences cannot be listed in
		/// full. Otherwise the occurrences are expanded over a finite window and compared pairwise.
		/// </summary>
		static bool AreIntersectingPatternsByIntervals(PatternController<AppointmentItem> controller, AppointmentItem pattern1, AppointmentItem pattern2) {
			bool result = AreIntersectingNoEdnPatternsByIntervals(pattern1, pattern2);
			if (result == false)
				return false;
			if (pattern1.RecurrenceInfo.Range == RecurrenceRange.NoEndDate && pattern2.RecurrenceInfo.Range == RecurrenceRange.NoEndDate)
				return result;
			IList<AppointmentItem> occurrences1;
			IList<AppointmentItem> occurrences2;
			GetActualOccurrences(controller, pattern1, pattern2, out occurrences1, out occurrences2);
			int count1 = occurrences1.Count;
			int count2 = occurrences2.Count;
			int i = 0, j = 0;
			// Merge walk over two lists sorted by Start, advancing the one whose current item
			// starts earlier, with ties advancing j. Example: A = [Mon 9-10, Wed 9-10], B = [Tue
			// 9-10, Wed 9:30-10:30]: Mon vs Tue misses, i moves; Wed vs Tue misses, j moves; Wed
			// 9-10 vs Wed 9:30-10:30 overlaps and returns true.
			while (i < count1 && j < count2) {
				AppointmentItem occurrence1 = occurrences1[i];
				AppointmentItem occurrence2 = occurrences2[j];
				if (AreIntersectsWith(occurrence1.Interval, occurrence2.Interval))
					return true;
				if (occurrence1.Start.Ticks - occurrence2.Start.Ticks < 0)
					i++;
				else
					j++;
			}
			return false;
		}
		/// <summary>
		/// The window is the query interval of the pattern that has an end. The caller has already
		/// returned when both have no end date, so if pattern1 has none, pattern2 must end. In the
		/// else branch the outputs are filled in swapped order.
		/// </summary>
		static void GetActualOccurrences(PatternController<AppointmentItem> controller, AppointmentItem pattern1, AppointmentItem pattern2, out IList<AppointmentItem> occurrences1, out IList<AppointmentItem> occurrences2) {
			PatternController<AppointmentItem> controller1 = GetController(controller, pattern1);
			PatternController<AppointmentItem> controller2 = GetController(controller, pattern2);
			if (pattern1.RecurrenceInfo.Range == RecurrenceRange.NoEndDate) {
				occurrences1 = PreparePatternOccurrences(controller1, pattern1, pattern2.QueryInterval);
				occurrences2 = PreparePatternOccurrences(controller2, pattern2, pattern2.QueryInterval);
			} else {
				occurrences1 = PreparePatternOccurrences(controller2, pattern2, pattern1.QueryInterval);
				occurrences2 = PreparePatternOccurrences(controller1, pattern1, pattern1.QueryInterval);
			}
			// Only local controllers made by GetController are cleaned up; the shared controller
			// is left as it was.
			if (controller1 != controller)
				controller1.Remove(pattern1, false);
			if (controller2 != controller)
				controller2.Remove(pattern2, false);
		}
		/// <summary>
		/// The caller owns a returned local controller and must remove the pattern from it
		/// afterwards.
		/// </summary>
		static PatternController<AppointmentItem> GetController(PatternController<AppointmentItem> controller, AppointmentItem pattern) {
			if (controller.GetPattern(pattern.RecurrenceInfoId) != null)
				return controller;
			PatternController<AppointmentItem> localController = new PatternController<AppointmentItem>(CreateOccurrence, DisposeOccurrence);
			localController.Add(pattern.RecurrenceInfoId, pattern);
			return localController;
		}
		/// <summary>
		/// A left item with no resource matches everything. Otherwise, with
		/// showOnlyResourceAppointments set, the right item must have resources and share one.
		/// Without that setting, a right item with no resource also matches.
		/// </summary>
		static bool AreIntersectingByResources(bool showOnlyResourceAppointments, AppointmentItem left, AppointmentItem right) {
			if (left.HasEmptyResource())
				return true;
			if (showOnlyResourceAppointments)
				return !right.HasEmptyResource() && left.HasAtLeastOneResource(right.ResourceIds, false);
			else
				return right.HasEmptyResource() || left.HasAtLeastOneResource(right.ResourceIds, true);
		}
		/// <summary>
		/// Count() enumerates every generated item just to test for at least one.
		/// </summary>
		static bool HasOccurrencesAndExceptions(PatternController<AppointmentItem> controller, AppointmentItem pattern, DateTimeRange interval) {
			return GetOccurrencesAndExceptions(controller, pattern, interval).Count() > 0;
		}
		/// <summary>
		/// Two plain occurrences are separate instances, so they count as the same when they
		/// resolve to the same registered pattern and have the same RecurrenceIndex; any other
		/// pairing is compared by reference.
		/// </summary>
		static bool AreTheSameAppointments(PatternController<AppointmentItem> controller, AppointmentItem firstAppointment, AppointmentItem secondAppointment) {
			if (firstAppointment.Type == AppointmentType.Occurrence && secondAppointment.Type == AppointmentType.Occurrence)
				return (controller.GetPattern(firstAppointment.RecurrenceInfoId) == controller.GetPattern(secondAppointment.RecurrenceInfoId)
					&& firstAppointment.RecurrenceIndex == secondAppointment.RecurrenceIndex);
			else
				return firstAppointment == secondAppointment;
		}
		/// <summary>
		/// Every interval test in this helper goes through here with the same false flag.
		/// </summary>
		static bool AreIntersectsWith(DateTimeRange x, DateTimeRange y) {
			return x.IntersectsWith(y, false);
		}
		/// <summary>
		/// Sorting by Start is what the merge walk in AreIntersectingPatternsByIntervals relies on.
		/// </summary>
		static IList<AppointmentItem> PreparePatternOccurrences(PatternController<AppointmentItem> controller, AppointmentItem pattern, DateTimeRange interval) {
			return GetOccurrencesAndExceptions(controller, pattern, interval).OrderBy(x => x.Start).ToList();
		}
		/// <summary>
		/// The shared controller is queried only when the pattern registered under this id is this
		/// very instance. An unregistered pattern, or another instance with the same id such as a
		/// clone, is expanded in a temporary controller.
		/// </summary>
		static IEnumerable<AppointmentItem> GetOccurrencesAndExceptions(PatternController<AppointmentItem> controller, AppointmentItem pattern, DateTimeRange interval) {
			if (controller.GetPattern(pattern.RecurrenceInfoId) == pattern)
				return controller.GetItems(pattern.RecurrenceInfoId, interval);
			PatternController<AppointmentItem> localController = new PatternController<AppointmentItem>(CreateOccurrence, DisposeOccurrence);
			localController.Add(pattern.RecurrenceInfoId, pattern);
			IEnumerable<AppointmentItem> items = localController.GetItems(pattern.RecurrenceInfoId, interval);
			localController.Remove(pattern.RecurrenceInfoId, false);
			return items;
		}
		/// <summary>
		/// Occurrence factory handed to every PatternController here: it copies the pattern with
		/// End = start + Duration and links the copy back by recurrence id and index.
		/// </summary>
		static AppointmentItem CreateOccurrence(AppointmentItem pattern, int index, DateTime start) {
			AppointmentItem occurrence = CopyItemCore(pattern, start, start + pattern.Duration);
			occurrence.SetPatternReference(pattern.RecurrenceInfoId, index);
			occurrence.AssignRecurrenceInfoFromPattern(pattern);
			return occurrence;
		}
		/// <summary>
		/// Disposal callback paired with CreateOccurrence.
		/// </summary>
		static void DisposeOccurrence(AppointmentItem occurrence) {
			occurrence.UnInit();
		}
		/// <summary>
		/// Builds a new Occurrence-typed item with the given times, AllDay and TimeZoneId, then
		/// copies the remaining properties from the source.
		/// </summary>
		static AppointmentItem CopyItemCore(AppointmentItem source, DateTime start, DateTime end) {
			AppointmentItem result = CreateAppointment();
			result.Type = DevExpress.XtraScheduler.AppointmentType.Occurrence;
			result.Start = start;
			result.End = end;
			result.AllDay = source.AllDay;
			result.TimeZoneId = source.TimeZoneId;
			AppointmentItem.CopyProperties(source, result, false, false, false, false);
			return result;
		}
		static AppointmentItem CreateAppointment() {
			AppointmentItem item = new AppointmentItem();
			return item;
		}
		/// <summary>
		/// Lazy iterator. Patterns are expanded within the dragged interval, skipping the
		/// occurrence that is the dragged item itself, while plain items are tested by interval
		/// only.
		/// </summary>
		static IEnumerable<AppointmentItem> GetIntersectedAppointmentsByIntervals(IEnumerable<AppointmentItem> appointments, PatternController<AppointmentItem> patternController, AppointmentItem dragAppointment) {
			var range = dragAppointment.Interval;
			foreach (var appointment in appointments) {
				if (appointment.Type == AppointmentType.Pattern) {
					foreach (var occurrence in GetOccurrencesAndExceptions(patternController, appointment, range))
						if (AreIntersectsWith(occurrence.Interval, range) && !AreEqualsOccurrences(dragAppointment, occurrence))
							yield return occurrence;
				}
				else if (AreIntersectsWith(appointment.Interval, range))
					yield return appointment;
			}
		}
		/// <summary>
		/// Unlike AreTheSameAppointments, this compares recurrence ids directly instead of
		/// resolving patterns, and it also accepts changed occurrences. Example: the dragged
		/// changed occurrence with index 3 equals the regenerated occurrence with index 3 of the
		/// same id.
		/// </summary>
		static bool AreEqualsOccurrences(AppointmentItem occurrence1, AppointmentItem occurrence2) {
			if ((occurrence1.Type == AppointmentType.Occurrence || occurrence1.Type == AppointmentType.ChangedOccurrence) &&
				(occurrence2.Type == AppointmentType.Occurrence || occurrence2.Type == AppointmentType.ChangedOccurrence))
				if (occurrence1.RecurrenceInfoId.Equals(occurrence2.RecurrenceInfoId))
					return occurrence1.RecurrenceIndex == occurrence2.RecurrenceIndex;
			return false;
		}

		/// <summary>
		/// Collects the collisions of dragItem with scheduler appointments and with the other
		/// appointments dragged together with it.
		/// </summary>
		public static List<AppointmentItem> CreateDragIntersectedAppointments(SchedulerControl scheduler, 
			AppointmentItem sourceItem, AppointmentItem dragItem, IEnumerable<AppointmentItem> dragAppointments, 
			bool copy, List<AppointmentItem> appointments = null) {
			bool showOnlyResourceAppointments = scheduler.ShowOnlyResourceAppointments;
			// With copy set, the appointments argument is ignored and the scheduler's full list is
			// used.
			if (appointments == null | copy)
				appointments = scheduler.AppointmentItems.ToList();
			var result = new List<AppointmentItem>();
			// Deleted occurrences and whole patterns never report collisions while dragged.
			if (dragItem.Type == AppointmentType.DeletedOccurrence || dragItem.Type == AppointmentType.Pattern)
				return result;
			// A copy leaves the source in place, so it can collide with the copy; a move excludes
			// the source by reference.
			var selectedApptsIntervals = copy ? appointments : GetNotEqualsAppointments(appointments, sourceItem);
			foreach (var occurrence in
				GetIntersectedAppointmentsByIntervals(
					GetIntersectedAppointmentsByResources(selectedApptsIntervals, dragItem, showOnlyResourceAppointments), 
					scheduler.AppointmentItems.PatternController, dragItem)) { 
				// Skips items already collected, as judged by the equality List.Contains uses.
				if (!result.Contains(occurrence))
					result.Add(occurrence);
			}
			// The other dragged items are tested by resources and plain interval only, without
			// pattern expansion and without the duplicate check above.
			result.AddRange(GetIntersectedAppointments(
				GetIntersectedAppointmentsByResources(GetNotEqualsAppointments(dragAppointments, dragItem), 
					dragItem, showOnlyResourceAppointments), dragItem.Interval));
			return result;
		}
		/// <summary>
		/// The dragged item is the left argument, so a dragged item with no resource matches every
		/// candidate.
		/// </summary>
		static IEnumerable<AppointmentItem> GetIntersectedAppointmentsByResources(IEnumerable<AppointmentItem> appointments, AppointmentItem appointment, bool showOnlyResourceAppointments) {
			return appointments.Where(a => AreIntersectingByResources(showOnlyResourceAppointments, appointment, a));
		}
		static IEnumerable<AppointmentItem> GetIntersectedAppointments(IEnumerable<AppointmentItem> appointments, DateTimeRange interval) {
			return appointments.Where(a => AreIntersectsWith(a.Interval, interval));
		}
		static IEnumerable<AppointmentItem> GetNotEqualsAppointments(IEnumerable<AppointmentItem> appointments, AppointmentItem appointment) {
			return appointments.Where(a => a != appointment);
		}
		/// <summary>
		/// Returning false proves the two rules never coincide; true only means they may. If the
		/// times of day do not overlap and neither rule is hourly or minutely, the patterns cannot
		/// collide. Otherwise any disjoint pair of same-kind pieces rules out a collision.
		/// </summary>
		static bool AreIntersectingNoEdnPatternsByIntervals(AppointmentItem x, AppointmentItem y) {
			if (!IntersectByTimeOfDay(x, y) &&
				x.RecurrenceInfo.Type != RecurrenceType.Hourly && y.RecurrenceInfo.Type != RecurrenceType.Hourly &&
				x.RecurrenceInfo.Type != RecurrenceType.Minutely && y.RecurrenceInfo.Type != RecurrenceType.Minutely)
				return false;
			List<RecPart> xList = GetRecPart(x);
			List<RecPart> yList = GetRecPart(y);
			foreach (var xRecPart in xList) {
				// Only the first piece of y with the same runtime type is compared, although
				// AddConvertedRecPart can add a second piece of a type already present.
				var yRecPart = yList.FirstOrDefault(z => z.GetType() == xRecPart.GetType());
				if (yRecPart != null && xRecPart.HasDisjointRule(yRecPart))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Maps a recurrence rule to its pieces. A daily rule whose WeekDays is neither EveryDay
		/// nor WorkDays, or an unlisted recurrence type, adds no base pieces.
		/// </summary>
		static List<RecPart> GetRecPart(AppointmentItem apt) {
			List<RecPart> l = new List<RecPart>();
			var recInfo = apt.RecurrenceInfo;
			switch (recInfo.Type) {
				case RecurrenceType.Daily:
					if (recInfo.WeekDays == WeekDays.EveryDay) {
						l.Add(new DayPart(recInfo.Periodicity, recInfo.Start));
					}
					else if(recInfo.WeekDays == WeekDays.WorkDays) {	
						// A workday-only daily rule is modelled as those weekdays recurring every
						// week.
						l.Add(new DayOfWeekPart(WeekDays.WorkDays));
						l.Add(new WeekPart(1, recInfo.Start));
					}
					break;
				case RecurrenceType.Weekly:
					l.Add(new DayOfWeekPart(recInfo.WeekDays));
					l.Add(new WeekPart(recInfo.Periodicity, recInfo.Start));
					break;
				case RecurrenceType.Monthly:
					// WeekOfMonth.None selects a fixed day number; any other value selects a
					// weekday within a given week.
					if (recInfo.WeekOfMonth == XtraScheduler.WeekOfMonth.None) {
						l.Add(new DayOfMonthPart(recInfo.DayNumber));
						l.Add(new MonthPart(recInfo.Periodicity, recInfo.Start));
					} else {
						l.Add(new DayOfWeekOfMonthPart(recInfo.WeekDays, recInfo.WeekOfMonth));
						l.Add(new MonthPart(recInfo.Periodicity, recInfo.Start));
					}
					break;
				case RecurrenceType.Yearly:
					if (recInfo.WeekOfMonth == XtraScheduler.WeekOfMonth.None) {
						l.Add(new DayOfMonthPart(recInfo.DayNumber));
						l.Add(new MonthOfYearPart(recInfo.Month));
						l.Add(new YearPart(recInfo.Periodicity, recInfo.Start));
					} else {
						l.Add(new DayOfWeekOfMonthPart(recInfo.WeekDays, recInfo.WeekOfMonth));
						l.Add(new MonthOfYearPart(recInfo.Month));
						l.Add(new YearPart(recInfo.Periodicity, recInfo.Start));
					}
					break;
				case RecurrenceType.Minutely:
					l.Add(new MinutePart(recInfo.Periodicity, recInfo.Start));
					break;
				case RecurrenceType.Hourly:
					l.Add(new HourPart(recInfo.Periodicity, recInfo.Start));
					break;
			}
			AddConvertedRecPart(l);
			return l;
		}
		/// <summary>
		/// Adds coarser equivalents of pieces so that rules of different types can be compared
		/// piece by piece. Because the loop rereads Count, added pieces are converted too. Example:
		/// hourly every 168 hours adds DayPart(7), which in turn adds WeekPart(1) and the start's
		/// DayOfWeekPart. The loop ends because each conversion moves to a coarser unit, and the
		/// added non-period pieces convert no further.
		/// </summary>
		static void AddConvertedRecPart(List<RecPart> result) {
			for(int i = 0; i < result.Count; i++) {
				if(result[i] is DayPart day) {
					// Every 14 days, for instance, is every 2 weeks on the start's weekday.
					if(day.Period % 7 == 0) {
						result.Add(new WeekPart(day.Period / 7, day.Start));
						result.Add(new DayOfWeekPart(day.Start.DayOfWeek));
					}
				}
				if(result[i] is MonthPart month) {
					// Every 24 months is every 2 years in the start's month.
					if(month.Period % 12 == 0) {
						result.Add(new YearPart(month.Period / 12, month.Start));
						result.Add(new MonthOfYearPart(month.Start.Month));
					}
				}
				if(result[i] is HourPart hour) {
					if(hour.Period % 24 == 0) {
						result.Add(new DayPart(hour.Period / 24, hour.Start));
					}
				}
				if(result[i] is MinutePart min) {
					if(min.Period % 60 == 0) {
						result.Add(new HourPart(min.Period / 60, min.Start));
					}
				}
				// The weekday alone is added so it can be matched against weekly rules; a
				// week-of-month piece is added only for a single weekday.
				if(result[i] is DayOfWeekOfMonthPart dayOfWeekOfMonth) {
					result.Add(new DayOfWeekPart(dayOfWeekOfMonth.DayOfWeek));
					if(CanConvert(dayOfWeekOfMonth.DayOfWeek))
						result.Add(new WeekOfMonthPart(dayOfWeekOfMonth.WeekOfMonth));
				}
			}
		}
		/// <summary>
		/// True only for exactly one weekday flag, never for combinations such as WorkDays.
		/// </summary>
		static bool CanConvert(WeekDays dayOfWeek) {
			return dayOfWeek == WeekDays.Sunday || dayOfWeek == WeekDays.Monday ||
				   dayOfWeek == WeekDays.Tuesday || dayOfWeek == WeekDays.Wednesday ||
				   dayOfWeek == WeekDays.Thursday || dayOfWeek == WeekDays.Friday ||
				   dayOfWeek == WeekDays.Saturday;
		}

		/// <summary>
		/// Compares clock times only, dropping the dates. All-day items and equal starts always
		/// match. Example: 9:00-10:00 vs 9:30-11:00 gives maxStart 9:30 &lt; minEnd 10:00, so true;
		/// 9:00-10:00 vs 10:00-11:00 gives 10:00 not &gt; 10:00, so false.
		/// </summary>
		public static bool IntersectByTimeOfDay(AppointmentItem x, AppointmentItem y) {
			if (x.AllDay || y.AllDay)
				return true;
			if (x.Start.TimeOfDay.Ticks == y.Start.TimeOfDay.Ticks)
				return true;
			long maxStart = Math.Max(x.Start.TimeOfDay.Ticks, y.Start.TimeOfDay.Ticks);
			long minEnd = Math.Min(x.End.TimeOfDay.Ticks, y.End.TimeOfDay.Ticks);
			bool ok = minEnd > maxStart;
			return ok;
		}
		/// <summary>
		/// HasDisjointRule returns true only when the two pieces can never select the same moment;
		/// false means they may.
		/// </summary>
		abstract class RecPart {
			public abstract bool HasDisjointRule(RecPart other);
		}
		abstract class PeriodRecPart : RecPart {
			public DateTime Start { get; }
			public int Period { get; }
			public PeriodRecPart(int period, DateTime start) {
				Period = period;
				Start = start;
			}
			/// <summary>
			/// Two arithmetic sequences with periods p and q meet exactly when the distance between
			/// their starts is a multiple of gcd(p, q). A period of 1 hits every unit, and coprime
			/// periods always meet. Example: every 2 days from day 0 and every 4 days from day 1
			/// gives gcd 2 and distance 1, so disjoint.
			/// </summary>
			public override bool HasDisjointRule(RecPart other) {
				if (this.GetType() != other.GetType())
					return false;
				PeriodRecPart o = other as PeriodRecPart;
				if (this.Period == 1 || o.Period == 1)
					return false;
				int gar = GetGreatestCommonFactor(this.Period, o.Period);
				if (gar <= 1)
					return false;
				// The distance is made positive and rounded up, so a 1.5-day offset counts as 2.
				double starts = Math.Ceiling(Math.Abs(GetStartsDistance(o.Start)));
				return starts % gar != 0;
			}
			protected abstract double GetStartsDistance(DateTime start);
			/// <summary>
			/// Euclid's algorithm: (6, 4) -&gt; (4, 2) -&gt; (2, 0) gives 2.
			/// </summary>
			static int GetGreatestCommonFactor(int p, int q) {
				if (q == 0)
					return p;
				int r = p % q;
				return GetGreatestCommonFactor(q, r);
			}
		}
		class DayPart : PeriodRecPart {
			public DayPart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				return (Start - start).TotalDays;
			}
		}
		class WeekPart : PeriodRecPart {
			public WeekPart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				// Fractional weeks are rounded up by the caller, so 10 days (about 1.43 weeks)
				// counts as 2.
				return (Start - start).TotalDays / 7;
			}
		}
		class MonthPart : PeriodRecPart {
			public MonthPart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				// Counts calendar months and ignores the day, so Jan 31 to Feb 1 is 1.
				return Start.Month - start.Month + 12 * (Start.Year - start.Year);
			}
		}
		class YearPart : PeriodRecPart {
			public YearPart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				return Start.Year - start.Year;
			}
		}
		class HourPart : PeriodRecPart {
			public HourPart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				return (Start - start).TotalHours;
			}
		}
		class MinutePart : PeriodRecPart {
			public MinutePart(int period, DateTime start) : base(period, start) { }
			protected override double GetStartsDistance(DateTime start) {
				return (Start - start).TotalMinutes;
			}
		}
		/// <summary>
		/// Value may be a single day or a combination of WeekDays flags.
		/// </summary>
		class DayOfWeekPart : RecPart {
			public WeekDays Value { get; }
			public DayOfWeekPart(WeekDays value) {
				Value = value;
			}

			/// <summary>
			/// Converts by name, so DayOfWeek.Monday becomes WeekDays.Monday.
			/// </summary>
			public DayOfWeekPart(DayOfWeek day) {
				this.Value = (WeekDays)Enum.Parse(typeof(WeekDays), day.ToString());
			}

			public override bool HasDisjointRule(RecPart other) {
				DayOfWeekPart o = other as DayOfWeekPart;
				if (o == null)
					return false;
				// When either side is a combination, only weekends against workdays is recognised
				// as disjoint.
				if (!IsSingle(Value) || !IsSingle(o.Value))
					return HasNonSingleDisjointRule(Value, o.Value);
				foreach (WeekDays item in new WeekDays[] {
					WeekDays.Monday,
					WeekDays.Tuesday,
					WeekDays.Wednesday,
					WeekDays.Thursday,
					WeekDays.Friday,
					WeekDays.Saturday,
					WeekDays.Sunday
				}) {
					if (o.Value.HasFlag(item) && Value.HasFlag(item))
						return false;
				}
				return true;
			}

			bool HasNonSingleDisjointRule(WeekDays x, WeekDays y) {
				if (IsOnlyWeekendDays(x) && IsOnlyWorkdays(y))
					return true;
				if (IsOnlyWeekendDays(y) && IsOnlyWorkdays(x))
					return true;
				return false;
			}

			/// <summary>
			/// Matches exact values only, so a combination such as Monday|Tuesday returns false.
			/// </summary>
			bool IsOnlyWorkdays(WeekDays y) {
				switch (y) {
					case WeekDays.Tuesday:
					case WeekDays.Thursday:
					case WeekDays.Monday:
					case WeekDays.Friday:
					case WeekDays.Wednesday:
					case WeekDays.WorkDays:
						return true;
					default:
						return false;
				}
			}

			bool IsOnlyWeekendDays(WeekDays x) {
				switch (x) {
					case WeekDays.Sunday:
					case WeekDays.Saturday:
					case WeekDays.WeekendDays:
						return true;
					default:
						return false;
				}
			}

			bool IsSingle(WeekDays value) {
				switch (value) {
					case WeekDays.Sunday:
					case WeekDays.Monday:
					case WeekDays.Tuesday:
					case WeekDays.Wednesday:
					case WeekDays.Thursday:
					case WeekDays.Friday:
					case WeekDays.Saturday:
						return true;
					default:
						return false;
				}
			}
		}
		class DayOfWeekOfMonthPart : RecPart {
			public WeekDays DayOfWeek { get; }
			public WeekOfMonth WeekOfMonth { get; }
			public DayOfWeekOfMonthPart(WeekDays dayOfWeek, WeekOfMonth weekOfMonth) {
				DayOfWeek = dayOfWeek;
				WeekOfMonth = weekOfMonth;
			}

			/// <summary>
			/// The same weekday in different weeks never coincides, except Fourth against Last,
			/// which can be the same week. Otherwise the pieces are disjoint when their possible
			/// day-of-month ranges do not overlap.
			/// </summary>
			public override bool HasDisjointRule(RecPart other) {
				var otherPart = other as DayOfWeekOfMonthPart;
				if (otherPart == null)
					return false;
				if (this.DayOfWeek == otherPart.DayOfWeek && IsDiffWeeks(otherPart))
					return true;
				else
					return !GetRange().IsIntersect(otherPart.GetRange());
			}
			bool IsDiffWeeks(DayOfWeekOfMonthPart otherPart) {
				if (WeekOfMonth == WeekOfMonth.Fourth && otherPart.WeekOfMonth == WeekOfMonth.Last ||
						WeekOfMonth == WeekOfMonth.Last && otherPart.WeekOfMonth == WeekOfMonth.Fourth)
					return false;
				return !(WeekOfMonth == otherPart.WeekOfMonth);
			}
			/// <summary>
			/// Returns the inclusive day-of-month range where this weekday-in-week can fall. A
			/// single weekday spans (value-1)*7+1 to value*7, or 25 to 31 for Last. Combinations
			/// outside the listed cases, including WeekendDays with an unlisted week, reach the
			/// throw.
			/// </summary>
			Range GetRange() {
				bool isLast = this.WeekOfMonth == WeekOfMonth.Last;
				int value = (int)WeekOfMonth;
				switch (this.DayOfWeek) {
					case WeekDays.Sunday:
					case WeekDays.Monday:
					case WeekDays.Tuesday:
					case WeekDays.Wednesday:
					case WeekDays.Thursday:
					case WeekDays.Friday:
					case WeekDays.Saturday:
						if (isLast)
							return new Range(25, 31);
						else
							return new Range((value - 1) * 7 + 1, value * 7);
					case WeekDays.WeekendDays:
						switch (WeekOfMonth) {
							case WeekOfMonth.First: return new Range(1, 6);
							case WeekOfMonth.Second: return new Range(2, 7);
							case WeekOfMonth.Third: return new Range(8, 13);
							case WeekOfMonth.Fourth: return new Range(9, 14);
							case WeekOfMonth.Last: return new Range(26, 31);
						}
						break;
					case WeekDays.WorkDays:
						if (isLast)
							return new Range(29, 31);
						else
							return new Range(value, value + 2);
					case WeekDays.EveryDay:
						if (isLast)
							return new Range(31);
						else
							return new Range(value);
				}
				throw new NotImplementedException(DayOfWeek.ToString());
			}
			/// <summary>
			/// Inclusive range of day numbers; for example, 25-31 and 29-31 intersect because 31
			/// &gt;= 29 and 25 &lt;= 31.
			/// </summary>
			class Range {
				public Range(int start) : this(start, start) { }
				public Range(int start, int end) {
					Start = start;
					End = end;
				}
				public int Start { get; }
				public int End { get; }
				public bool IsIntersect(Range other) {
					return End >= other.Start && Start <= other.End;
				}
				public override string ToString() {
					return Start.ToString()+" - "+ End.ToString();
				}
			}
		}
		class WeekOfMonthPart : RecPart {
			public WeekOfMonth Value {get;}
			public WeekOfMonthPart(WeekOfMonth value) {
				Value = value;
			}
			/// <summary>
			/// First, Second and Third match only an equal value, and Fourth and Last are treated
			/// as compatible with each other. Any other pair, such as First against Second, is
			/// disjoint.
			/// </summary>
			public override bool HasDisjointRule(RecPart other) {
				var otherPart = other as WeekOfMonthPart;
				if (otherPart == null)
					return false;
				foreach (XtraScheduler.WeekOfMonth item in new XtraScheduler.WeekOfMonth[] {
					WeekOfMonth.First, WeekOfMonth.Second, WeekOfMonth.Third
				}) {
					if (otherPart.Value == item && Value.HasFlag(item))
						return false;
				}
				if (otherPart.Value == WeekOfMonth.Fourth || otherPart.Value == WeekOfMonth.Last)
					if (Value == WeekOfMonth.Fourth || Value == WeekOfMonth.Last)
						return false;
				return true;
			}

		}
		class MonthOfYearPart : RecPart {
			public int Month { get; }
			public MonthOfYearPart(int month) {
				Month = month;
			}
			/// <summary>
			/// Different months of the year never coincide.
			/// </summary>
			public override bool HasDisjointRule(RecPart other) {
				var otherPart = other as MonthOfYearPart;
				if (otherPart == null)
					return false;
				return this.Month != otherPart.Month;
			}
		}
		class DayOfMonthPart : RecPart {
			public int DayNumber { get; }
			public DayOfMonthPart(int dayNumber) {
				DayNumber = dayNumber;
			}
			/// <summary>
			/// Different fixed day numbers never coincide.
			/// </summary>
			public override bool HasDisjointRule(RecPart other) {
				var otherPart = other as DayOfMonthPart;
				if (otherPart == null)
					return false;
				return this.DayNumber != otherPart.DayNumber;
			}
		}



	}
}
