// Stand-in for the control suite's i time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public interface ITimeScale {
	}
}
