/*
 * Keeps an interval tree of base appointments and answers time-range queries against it, expanding
 * recurrence patterns into occurrences when asked. Add and Remove first work out every interval an
 * appointment covers, then insert or delete it under each. A pattern covers its whole recurrence
 * range, widened by its exceptions. An all-day appointment is stored once for the operation time
 * zone and once per client control's time zone. Before an appointment is edited,
 * RegisterChangingAppointment snapshots those intervals. The Process methods later remove it under
 * the snapshot and re-add it under its new intervals, so entries for the old timing are dropped.
 */
using DevExpress.Utils;
using DevExpress.XtraScheduler.Native;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DevExpress.XtraScheduler.Internal
{
	public sealed class AppointmentTreeController
	{
		IInternalSchedulerStorageBase internalStorage;
		AppointmentTree appointments;
		/// <summary>
		/// Maps an appointment being edited to the intervals and type it had when registered; an
		/// entry leaves the map once it is processed or unregistered.
		/// </summary>
		Dictionary<Appointment, TreeAppointmentInfo> changingAppointments = new Dictionary<Appointment, TreeAppointmentInfo>();

		public AppointmentTreeController(ISchedulerStorageBase storage)
		{
			internalStorage = (IInternalSchedulerStorageBase)storage;
			appointments = new AppointmentTree();
		}

		public bool IsEmpty 
		{ 
			get 
			{ 
				return appointments.Root == null; 
			}
		}

		/// <summary>
		/// Lazy: tree hits are streamed, and with expandPatterns a pattern is replaced by its
		/// occurrences in the interval, otherwise the pattern itself is yielded.
		/// </summary>
		public IEnumerable<Appointment> GetAppointments(TimeInterval interval, string timeZoneId, bool expandPatterns, OccurrenceCache occurrenceCache, CancellationToken cancellation = default)
		{
			// The tree query gets no cancellation token; cancellation is only checked between
			// results, so a stop takes effect at the next hit.
			foreach (Appointment apt in appointments.GetAppointments(interval, timeZoneId, default(CancellationToken)))
			{
				if (cancellation.IsCancellationRequested)
					break;

				if (apt.Type == AppointmentType.Pattern && expandPatterns)
				{
					TimeInterval periodForExpanding = interval;
					// All-day patterns are expanded over the query interval converted out of
					// operation time for the given zone.
					if (apt.AllDay)
						periodForExpanding = internalStorage.TimeZoneEngine.FromOperationTime(interval, timeZoneId);
					AppointmentBaseCollection expandedOccurrences = new AppointmentPatternExpander(apt).Expand(periodForExpanding, occurrenceCache);
					foreach (Appointment item in expandedOccurrences)
						yield return item;
				}
				else
					yield return apt;
			}
			yield break;
		}

		public Dictionary<object, Appointment> GetNearestEarlierThanEndAppointments(TimeInterval searchInterval, string timeZoneId, AppointmentResourcesMatchFilter filter, CancellationToken token)
		{
			return appointments.GetEarlierThanEndAppointments(searchInterval, timeZoneId, filter, token);
		}

		public Dictionary<object, Appointment> GetNearestLaterThanStartAppointments(TimeInterval searchInterval, string timeZoneId, AppointmentResourcesMatchFilter filter, CancellationToken token)
		{
			return appointments.GetLaterThanStartAppointments(searchInterval, timeZoneId, filter, token);
		}

		/// <summary>
		/// Every matching appointment, occurrences included, is converted to client time and
		/// widened to whole days with an exclusive end date. For example, day D 09:00–11:00 becomes
		/// [D, D+1) and adds D, while D 09:00 to D+2 00:00 becomes [D, D+2) and adds D and D+1. A
		/// zero-length interval at midnight still covers one day.
		/// </summary>
		public DateCollection GetAppointmentDates(TimeInterval interval, string timeZoneId, AppointmentResourcesMatchFilter filter)
		{
			IEnumerable<Appointment> aptEnumerator = GetAppointments(interval, timeZoneId, true, null);
			DateCollection result = new DateCollection(64, DXCollectionUniquenessProviderType.MaximizePerformance);
			HashSet<TimeIntervalWrapper> checkedIntervals = new HashSet<TimeIntervalWrapper>();
			foreach (var apt in aptEnumerator)
			{
				if (!filter.MatchAppointmentResourceIds(apt))
					continue;
				TimeInterval inter = filter.TimeZoneHelper.ToClientTime(((IInternalAppointment)apt).GetInterval(), true);
				TimeIntervalWrapper wrapper = new TimeIntervalWrapper(
					new TimeInterval(inter.Start.Date, inter.End.TimeOfDay == TimeSpan.Zero && inter.Start != inter.End ? inter.End.Date : inter.End.Date.AddDays(1)));
				// Day spans already processed, such as many occurrences on the same day, are
				// skipped so their dates are not added again.
				if (checkedIntervals.Contains(wrapper))
					continue;

				checkedIntervals.Add(wrapper);
				// Dates are clipped to the requested interval, so days outside it are never added.
				DateTime start = DateTimeHelper.Max(interval.Start, wrapper.Start);
				DateTime end = DateTimeHelper.Min(interval.End, wrapper.End);
				for (DateTime date = start; date < end; date = date.AddDays(1d))
					result.Add(date);
			}
			checkedIntervals.Clear();
			return result;
		}

		/// <summary>
		/// Only base appointments go into the tree; occurrences are reached through their pattern.
		/// A null is ignored.
		/// </summary>
		public void Add(Appointment apt) 
		{ 
			if (apt == null || !apt.IsBase)
				return;
			IEnumerable<TimeZoneTimeIntervalWrapper> intervals = CalcActualAppointmentIntervals(apt);
			foreach (TimeZoneTimeIntervalWrapper wrapper in intervals)
				AddCore(wrapper.Interval, wrapper.TimeZoneId, apt);
		}
		/// <summary>
		/// The computed intervals must match those used by Add, which holds only if the
		/// appointment's timing has not changed since; edits go through the changing-appointment
		/// methods instead.
		/// </summary>
		public void Remove(Appointment apt) 
		{ 
			if (apt == null || !apt.IsBase)
				return;
			IEnumerable<TimeZoneTimeIntervalWrapper> intervals = CalcActualAppointmentIntervals(apt);
			foreach (TimeZoneTimeIntervalWrapper wrapper in intervals)
				RemoveCore(wrapper.Interval, wrapper.TimeZoneId, apt.Type, apt);
		}
		public void AddRange(IEnumerable<Appointment> appointments) 
		{ 
			foreach (Appointment apt in appointments)
				Add(apt);
		}
		public void RemoveRange(IEnumerable<Appointment> appointments) 
		{ 
			foreach (Appointment apt in appointments)
				Remove(apt);
		}
		/// <summary>
		/// Replaces the whole tree content with the given appointments.
		/// </summary>
		public void LoadAppointments(IEnumerable<Appointment> newAppointments) 
		{ 
			ClearAll();
			AddRange(newAppointments);
		}
		public void ClearAll() 
		{ 
			appointments.Clear();
		}

		/// <summary>
		/// Must run before the appointment changes; registering an appointment a second time keeps
		/// the first snapshot.
		/// </summary>
		public void RegisterChangingAppointment(Appointment apt) 
		{
			if (changingAppointments.ContainsKey(apt))
				return;
			IEnumerable<TimeZoneTimeIntervalWrapper> intervals = CalcActualAppointmentIntervals(apt);
			changingAppointments.Add(apt, new TreeAppointmentInfo(apt, intervals));
		}
		public void UnregisterChangingAppointment(Appointment apt) 
		{
			changingAppointments.Remove(apt);
		}
		/// <summary>
		/// Occurrences resolve to their pattern, because only the pattern is stored. An
		/// unregistered appointment is left alone; a registered one is removed under its old
		/// intervals and re-added under its current ones.
		/// </summary>
		public void ProcessChangingAppointment(Appointment apt) 
		{ 
			Appointment apt2 = apt;
			if (apt2.Type == AppointmentType.Occurrence || apt2.Type == AppointmentType.ChangedOccurrence || apt2.Type == AppointmentType.DeletedOccurrence)
				apt2 = apt.RecurrencePattern;
			TreeAppointmentInfo info = changingAppointments.Get(apt2);
			if (info == null)
				return;
			foreach (TimeZoneTimeIntervalWrapper wrapper in info.OriginalIntervals)
			{ 
				RemoveCore(wrapper.Interval, wrapper.TimeZoneId, info.OriginalType, apt2);
			}
			Add(apt2);
			changingAppointments.Remove(apt2);
		}

		/// <summary>
		/// Does the same remove-and-re-add for every registered appointment, then forgets them all.
		/// </summary>
		public void ProcessAllChangingAppointments() 
		{
			foreach (KeyValuePair<Appointment, TreeAppointmentInfo> pair in changingAppointments)
			{
				foreach (TimeZoneTimeIntervalWrapper wrapper in pair.Value.OriginalIntervals)
					RemoveCore(wrapper.Interval, wrapper.TimeZoneId, pair.Value.OriginalType, pair.Key);
				Add(pair.Key);
			}
			changingAppointments.Clear();
		}

		void AddCore(TimeInterval interval, string timeZoneId, Appointment apt)
		{
			appointments.Add(interval, timeZoneId, apt);
		}
		void RemoveCore(TimeInterval interval, string timeZoneId, AppointmentType aptType, Appointment apt)
		{
			appointments.Remove(interval, timeZoneId, apt);
		}

		/// <summary>
		/// Computed lazily, so the client list and the appointment's state are read when the
		/// sequence is enumerated.
		/// </summary>
		IEnumerable<TimeZoneTimeIntervalWrapper> CalcActualAppointmentIntervals(Appointment apt)
		{
			TimeInterval interval = new TimeInterval(((IInternalAppointment)apt).GetInterval().Start, ((IInternalAppointment)apt).GetInterval().Duration);
			// The three cases: NoEndDate runs to DateTime.MaxValue, OccurrenceCount runs to the
			// end of the last occurrence, and any other range ends at the calculated recurrence
			// end date.
			if (apt.Type == AppointmentType.Pattern)
			{
				RecurrenceRange range = apt.RecurrenceInfo.Range;
				if (range == RecurrenceRange.NoEndDate)
					interval = new TimeInterval(apt.RecurrenceInfo.Start, DateTime.MaxValue);
				else
					if (range == RecurrenceRange.OccurrenceCount)
					{
						OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(apt.RecurrenceInfo);
						interval = new TimeInterval(apt.RecurrenceInfo.Start, calculator.CalcOccurrenceByIndex(calculator.CalcLastOccurrenceIndex(apt), apt).End);
					}
					else
						interval = new TimeInterval(apt.RecurrenceInfo.Start, RecurrenceInfo.CalcRecurrenceEndDate(apt)); 
				AppointmentBaseCollection excs = apt.GetExceptions();
				// Exceptions can fall outside the recurrence range, so the interval is widened to
				// include them and queries over them still find the pattern.
				foreach (Appointment ex in excs)
				{
					if (ex.Start < interval.Start)
						interval = new TimeInterval(ex.Start, interval.End);
					if (ex.End > interval.End)
						interval.End = ex.End;
				}
			}
			// A non-all-day appointment is stored under the "" key, which node lookups return for
			// any time zone.
			yield return new TimeZoneTimeIntervalWrapper(interval, apt.AllDay ? internalStorage.TimeZoneEngine.OperationTimeZone.Id : "");
			if (apt.AllDay)
			{
				HashSet<IStorageVisualClient> list = internalStorage.GetClientControls();
				foreach (IStorageVisualClient item in list)
					yield return new TimeZoneTimeIntervalWrapper(item.FromClientTime(interval), item.ClientTimeZone.Id);
			}
			yield break;
		}
	}

	/// <summary>
	/// A snapshot of an appointment taken before an edit. The constructor copies the lazy interval
	/// sequence into a set, fixing the intervals at registration time.
	/// </summary>
	class TreeAppointmentInfo 
	{
		readonly HashSet<TimeZoneTimeIntervalWrapper> originalIntervals;
		readonly AppointmentType originalType;

		public TreeAppointmentInfo(Appointment apt, IEnumerable<TimeZoneTimeIntervalWrapper> originalIntervals)
		{
			this.originalIntervals = new HashSet<TimeZoneTimeIntervalWrapper>();
			originalType = apt.Type;
			foreach (var wrapper in originalIntervals)
				this.originalIntervals.Add(wrapper);
		}

		public HashSet<TimeZoneTimeIntervalWrapper> OriginalIntervals { get { return originalIntervals; } }
		public AppointmentType OriginalType { get { return originalType; } }
	}

	/// <summary>
	/// Pairs an interval with the time zone key it is stored under; "" marks a zone-independent
	/// entry.
	/// </summary>
	class TimeZoneTimeIntervalWrapper 
	{ 
		TimeInterval interval;
		string timeZoneId;
		public TimeZoneTimeIntervalWrapper(TimeInterval interval, string tzId)
		{
			this.interval = interval;
			this.timeZoneId = tzId;
		}
	
		public TimeInterval Interval { get { return interval; } }
		public string TimeZoneId { get { return timeZoneId; } }
	}
}
