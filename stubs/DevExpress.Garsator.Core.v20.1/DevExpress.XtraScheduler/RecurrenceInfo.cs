// Stand-in for the scheduler's recurrence settings (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class RecurrenceInfo : IRecurrenceInfo {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public object Id { get; }
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// Copies nothing here, whereas DevExpress copies the other recurrence settings into this
        /// one.
        /// </summary>
        public void Assign(IRecurrenceInfo recurrenceInfo) { }
        public void Assign(IRecurrenceInfo recurrenceInfo, bool value) { }
        public RecurrenceRange Range { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int OccurrenceCount { get; set; }
        public int Periodicity { get; set; }
        public RecurrenceType Type { get; set; }
        public WeekDays WeekDays { get; set; }
        public WeekOfMonth WeekOfMonth { get; set; }
        public int DayNumber { get; set; }
        public int Month { get; set; }
        public static DateTime CalcRecurrenceEndDate(Appointment pattern) { return default; }
    }
}
