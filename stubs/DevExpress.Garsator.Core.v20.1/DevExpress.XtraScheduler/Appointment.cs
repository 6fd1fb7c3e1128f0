// Stand-in for the control suite's appointment (absent framework).
namespace DevExpress.XtraScheduler {
	public class Appointment {
	}
}
