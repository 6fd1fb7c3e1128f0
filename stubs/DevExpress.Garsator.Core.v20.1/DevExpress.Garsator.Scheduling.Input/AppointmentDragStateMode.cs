// Stand-in for the scheduler's appointment drag state mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public enum AppointmentDragStateMode {
		Cancel,
		Do,
		Initialize,
		None
	}
}
