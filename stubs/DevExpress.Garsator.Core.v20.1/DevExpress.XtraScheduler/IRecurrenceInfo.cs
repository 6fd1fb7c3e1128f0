// Stand-in for the control suite's recurrence info contract (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IRecurrenceInfo {
	}
}
