// Stand-in for the scheduler's base of appointment drag mouse input states (absent framework).
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.Input {
	abstract class AppointmentDragMouseInputStateBase : AppointmentDragResizeMouseInputStateBase {
		/// <summary>
		/// Both arguments are ignored here, so AllowedEffects stays None, unlike the scheduler,
		/// which keeps them.
		/// </summary>
		protected AppointmentDragMouseInputStateBase(DragDropEffects allowedEffects, DragDropKeyStates startKeyStates) { }
		internal LegacyAppointmentDragController Controller { get; set; }
		protected bool HasController { get; }
		internal bool ShowDropContextMenu { get; set; }
		protected DragDropEffects AllowedEffects { get; }
		protected DragDropEffects ActualEffects { get; }
		protected DragDropEffects LastDragEffects { get; set; }
		protected DragDropKeyStates CurrentKeyStates { get; }
		protected abstract DragDropEffects CreateActualEffects();
		protected abstract DragDropEffects ContinueDrag(SchedulerMouseInputHandler handler);
		protected abstract void ControllerFinish(SchedulerMouseInputHandler handler);
		protected void OnQueryContinueDragCore(SchedulerMouseInputHandler handler, DragDropKeyStates keyStates) { }
		public virtual void ContinueDragForOfficeScroll(SchedulerMouseInputHandler handler) { }
	}
}
