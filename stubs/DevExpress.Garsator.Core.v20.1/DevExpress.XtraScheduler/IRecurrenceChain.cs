// Stand-in for the scheduler engine's recurrence chain contract (absent framework).
namespace DevExpress.XtraScheduler {
	public interface IRecurrenceChain {
	}
}
