// Stand-in for the scheduler engine's internal recurrence info contract (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public interface IInternalRecurrenceInfo {
		TimeZoneEngine TimeZoneEngine { get; set; }
		void SetTimeZoneId(string timeZoneId);
	}
}
