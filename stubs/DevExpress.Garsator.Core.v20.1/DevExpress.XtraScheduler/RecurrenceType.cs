// Stand-in for the control suite's recurrence type (absent framework).
namespace DevExpress.XtraScheduler {
	public enum RecurrenceType {
		Daily,
		Hourly,
		Minutely,
		Monthly,
		Weekly,
		Yearly
	}
}
