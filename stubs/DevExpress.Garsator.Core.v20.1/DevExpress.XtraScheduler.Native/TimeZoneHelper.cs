// Stand-in for the scheduler's client time zone converter (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class TimeZoneHelper {
        public TimeInterval ToClientTime(TimeInterval interval, bool allDay) { return default; }
    }
}
