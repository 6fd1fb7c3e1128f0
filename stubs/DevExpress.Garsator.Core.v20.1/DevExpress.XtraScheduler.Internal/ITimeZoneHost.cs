// Stand-in for the scheduler's time zone host contract (absent framework).
namespace DevExpress.XtraScheduler.Internal {
	public interface ITimeZoneHost {
	}
}
