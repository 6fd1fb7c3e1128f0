// Stand-in for the scheduler's appointment drag and resize state modes (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public enum AppointmentDragStateMode {
		None,
		Initialize,
		Do,
		Cancel
	}
}
