// Stand-in for the control suite's i recurrence chain (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IRecurrenceChain {
	}
}
