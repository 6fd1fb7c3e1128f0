/*
 * Base for mouse states that drag or resize an appointment. Start hands off to the subclass's
 * StartCore, which sets DragStateMode. Subclasses then check IsInitialized and the drag-distance
 * test before they begin the real operation.
 */
using System;
using System.Windows;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	abstract class AppointmentDragResizeMouseInputStateBase : SchedulerMouseInputState {
		internal AppointmentDragStateMode DragStateMode { get; set; }
		protected virtual double MinHorizontalDrag { get { return SystemParameters.MinimumHorizontalDragDistance; } }
		protected virtual double MinVerticalDrag { get { return SystemParameters.MinimumVerticalDragDistance; } }
		protected bool IsInitialized { get { return DragStateMode == AppointmentDragStateMode.Initialize; } }
		#region SchedulerMouseInputState overrides
		public override void Start(SchedulerMouseInputHandler handler) {
			StartCore(handler);
		}
		#endregion
		protected abstract void StartCore(SchedulerMouseInputHandler handler);
		/// <summary>
		/// Passes when the pointer has moved past the system's minimum drag distance on either
		/// axis. If the horizontal minimum were 4, moving from X=10 to X=15 gives a distance of 5
		/// and passes, whatever the vertical distance is. A distance exactly equal to the minimum
		/// does not pass.
		/// </summary>
		protected bool CanInternalStartDragResizeByPosition(SchedulerMouseInputHandler handler, Point pressedHitPoint) {
			Point position = handler.CurrentMousePosition;
			return Math.Abs(pressedHitPoint.X - position.X) > MinHorizontalDrag || Math.Abs(pressedHitPoint.Y - position.Y) > MinVerticalDrag;
		}
	}
}
