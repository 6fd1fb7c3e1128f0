// Stand-in for the control suite's time zone engine (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public class TimeZoneEngine {
	}
}
