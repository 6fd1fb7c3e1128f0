/*
 * Makes the pressed appointment the single selected appointment. When a pressed cell range was
 * recorded, it also sets the cell selection to exactly that interval and resource.
 */
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	class AppointmentSingleSelectionMouseInputState : AppointmentSelectionMouseInputStateBase {
		protected override void SelectCore(SchedulerMouseInputHandler handler) {
			handler.AppointmentSelectionController.SelectSingleAppointment(PressedAppointment);
			if (PressedCellSelection != null)
				handler.CellSelectionController.SetSelection(PressedCellSelection.Interval, PressedCellSelection.Resource);
		}
	}
}
