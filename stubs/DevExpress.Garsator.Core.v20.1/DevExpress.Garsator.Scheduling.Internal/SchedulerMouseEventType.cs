// Stand-in for the scheduler's mouse event kinds (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum SchedulerMouseEventType {
		MouseDown,
		MouseUp,
		MouseMove,
		DragEnter,
		DragLeave,
		DragOver,
		DragDrop
	}
}
