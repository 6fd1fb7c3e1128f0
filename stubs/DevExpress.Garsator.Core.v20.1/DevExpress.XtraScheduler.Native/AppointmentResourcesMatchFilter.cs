// Stand-in for the scheduler's appointment resource filter (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class AppointmentResourcesMatchFilter {
        public TimeZoneHelper TimeZoneHelper { get; }
        public bool MatchAppointmentResourceIds(Appointment appointment) { return default; }
    }
}
