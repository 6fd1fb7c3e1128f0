// Stand-in for the scheduler's appointments cache, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentsCache {
	}
}
