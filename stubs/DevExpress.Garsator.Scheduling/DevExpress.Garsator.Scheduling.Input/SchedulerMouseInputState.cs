// Stand-in for the scheduler's base mouse input state (absent framework).
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Garsator.Scheduling.Input {
	public abstract class SchedulerMouseInputState {
		public virtual void Start(SchedulerMouseInputHandler handler) { }
		public virtual void Finish(SchedulerMouseInputHandler handler) { }
		public virtual void OnCancelState(SchedulerMouseInputHandler handler) { }
		public virtual void OnMouseDown(SchedulerMouseInputHandler handler, MouseButtonEventArgs e) { }
		public virtual void OnMouseUp(SchedulerMouseInputHandler handler, MouseEventArgs e) { }
		public virtual void OnMouseMove(SchedulerMouseInputHandler handler, MouseEventArgs e) { }
		public virtual void OnMouseWheelScroll(SchedulerMouseInputHandler handler, MouseWheelEventArgs e) { }
		public virtual void OnDragEnter(SchedulerMouseInputHandler handler, DragEventArgs e) { }
		public virtual void OnDragLeave(SchedulerMouseInputHandler handler, DragEventArgs e) { }
		public virtual void OnDragOver(SchedulerMouseInputHandler handler, DragEventArgs e) { }
		public virtual void OnDragDrop(SchedulerMouseInputHandler handler, DragEventArgs e) { }
		public virtual void OnQueryContinueDrag(SchedulerMouseInputHandler handler, QueryContinueDragEventArgs e) { }
		public virtual void OnGiveFeedback(SchedulerMouseInputHandler handler, GiveFeedbackEventArgs e) { }
	}
}
