// Stand-in for the scheduler's appointment (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class Appointment {
        /// <summary>
        /// Always Normal here; DevExpress reports the appointment's actual kind.
        /// </summary>
        public AppointmentType Type { get; }
        public bool AllDay { get; }
        public bool IsBase { get; }
        public bool IsException { get; }
        public Appointment RecurrencePattern { get; }
        public RecurrenceInfo RecurrenceInfo { get; }
        public DateTime Start { get; }
        public DateTime End { get; }
        public AppointmentBaseCollection GetExceptions() { return default; }
    }
}
