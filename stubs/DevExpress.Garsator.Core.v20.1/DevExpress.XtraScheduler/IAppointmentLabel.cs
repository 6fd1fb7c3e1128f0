// Stand-in for the scheduler engine's appointment label contract (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IAppointmentLabel {
	}
}
