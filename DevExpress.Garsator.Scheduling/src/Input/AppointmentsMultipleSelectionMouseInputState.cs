/*
 * Adds the pressed appointment to the current appointment selection. When a pressed cell range was
 * recorded, it also updates the cell selection, either extending the existing range or starting
 * again from the pressed range.
 */
using System;
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	class AppointmentsMultipleSelectionMouseInputState : AppointmentSelectionMouseInputStateBase {
		protected override void SelectCore(SchedulerMouseInputHandler handler) {
			handler.AppointmentSelectionController.ContinueSelectionAppointment(PressedAppointment);
			if (PressedCellSelection == null)
				return;
			// Starts again when the selected interval is empty or no resource is selected. In a
			// grouped view it also starts again when the pressed cell's resource Id differs from
			// the selected one. In an ungrouped view a different resource still extends the
			// selection.
			if (handler.SelectedInterval.IsEmpty || handler.SelectedResource == null || (handler.GroupType != SchedulerGroupType.None) && !handler.SelectedResource.Id.Equals(PressedCellSelection.Resource.Id)) {
				handler.CellSelectionController.SetSelection(PressedCellSelection.Interval, PressedCellSelection.Resource);
			} else {
				handler.CellSelectionController.ContinueSelection(PressedCellSelection.Interval, false);
			}
		}
	}
}
