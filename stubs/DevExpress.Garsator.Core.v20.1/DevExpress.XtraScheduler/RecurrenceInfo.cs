// Stand-in for the control suite's recurrence info (absent framework).
namespace DevExpress.XtraScheduler {
	public class RecurrenceInfo {
	}
}
