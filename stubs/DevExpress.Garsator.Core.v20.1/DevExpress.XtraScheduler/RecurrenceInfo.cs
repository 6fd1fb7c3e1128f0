// Stand-in for the scheduler's recurrence settings (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class RecurrenceInfo {
        public RecurrenceRange Range { get; }
        public DateTime Start { get; }
        public static DateTime CalcRecurrenceEndDate(Appointment pattern) { return default; }
    }
}
