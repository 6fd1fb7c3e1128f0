// Stand-in for the scheduler's appointment status kinds (absent framework).
namespace DevExpress.XtraScheduler {
	public enum AppointmentStatusType {
		Free,
		Tentative,
		Busy,
		OutOfOffice,
		WorkingElsewhere,
		Custom
	}
}
