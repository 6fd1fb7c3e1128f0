// Stand-in for the control suite's appointment type (absent framework).
namespace DevExpress.XtraScheduler {
	public enum AppointmentType {
		ChangedOccurrence,
		DeletedOccurrence,
		Normal,
		Occurrence,
		Pattern
	}
}
