// Stand-in for the control suite's i recurrence info (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IRecurrenceInfo {
	}
}
