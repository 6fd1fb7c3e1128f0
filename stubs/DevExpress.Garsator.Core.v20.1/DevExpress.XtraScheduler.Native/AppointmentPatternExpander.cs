// Stand-in for the scheduler's recurrence pattern expander (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class AppointmentPatternExpander {
        public AppointmentPatternExpander(Appointment pattern) {
        }
        public AppointmentBaseCollection Expand(TimeInterval interval, OccurrenceCache occurrenceCache) { return default; }
    }
}
