// Stand-in for the scheduler's scheduler mouse event type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum SchedulerMouseEventType {
		DragDrop,
		DragEnter,
		DragLeave,
		DragOver,
		MouseDown,
		MouseMove,
		MouseUp
	}
}
