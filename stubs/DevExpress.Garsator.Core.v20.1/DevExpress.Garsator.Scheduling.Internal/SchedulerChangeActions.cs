// Stand-in for the scheduler's deferred change actions (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	[Flags]
	public enum SchedulerChangeActions {
		ActiveViewChanged = 1,
		AppointmentsChanged = 2,
		ClearLayoutAppointments = 4,
		RaiseAppointmentDatesChanged = 8,
		RaiseAppointmentsUpdated = 16,
		RaiseVisibleIntervalsChanged = 32,
		RecreateVisualData = 64,
		StorageResourcesChanged = 128,
		UpdateCellSelection = 256,
		UpdateLayoutAppointments = 512,
		UpdateLayoutTimeRegions = 1024,
		UpdateMoreButtons = 2048,
		UpdateNavigationButtons = 4096,
		VisibleIntervalsChanged = 8192
	}
}
