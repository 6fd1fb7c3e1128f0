// Stand-in for the scheduler's layout appointments cache (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentsCache {
		/// <summary>
		/// Ignores the delegate here and every GetAppointments gives null, unlike the real cache.
		/// </summary>
		public AppointmentsCache(Func<DateTimeRange, List<AppointmentItem>> getAppointments) { }
		public IEnumerable<AppointmentItem> GetAppointments(DateTimeRange interval) { return default; }
		public IEnumerable<AppointmentItem> GetAppointments(DateTimeRange interval, object resourceId) { return default; }
		public IEnumerable<AppointmentItem> GetAppointments(IEnumerable<DateTimeRange> intervals, IList<object> resourceIds) { return default; }
		public void UpdateIntervals(IEnumerable<DateTimeRange> intervals) { }
		public void AddTemporaryItem(AppointmentItem appointment) { }
		public void RemoveTemporaryItem(AppointmentItem appointment) { }
		public void Clear() { }
	}
}
