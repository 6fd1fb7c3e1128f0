// Stand-in for the scheduler's visible intervals helper (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class VisibleIntervalsHelper {
		public static void Update(TimeIntervalCollection source, TimeIntervalCollection target) { }
		public static void Update(SchedulerViewBase view, DateTime start, DateTimeRange selectedInterval) { }
		public static TimeIntervalCollection CreateDaysIntervals(IEnumerable<DateTime> days) { return default; }
		public static TimeIntervalCollection CreateAllAppointmentsIntervals(IEnumerable<AppointmentItem> appointments) { return default; }
	}
}
