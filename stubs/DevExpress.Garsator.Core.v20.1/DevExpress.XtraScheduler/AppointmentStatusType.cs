// Stand-in for the control suite's appointment status type (absent framework).
namespace DevExpress.XtraScheduler {
	public enum AppointmentStatusType {
		Busy,
		Custom,
		Free,
		OutOfOffice,
		Tentative,
		WorkingElsewhere
	}
}
