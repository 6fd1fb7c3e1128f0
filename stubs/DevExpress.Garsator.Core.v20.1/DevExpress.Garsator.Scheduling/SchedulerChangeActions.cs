// Stand-in for the scheduler's scheduler change actions, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	[System.Flags]
	public enum SchedulerChangeActions {
		ActiveViewChanged,
		AppointmentsChanged,
		ClearLayoutAppointments,
		RaiseAppointmentDatesChanged,
		RaiseAppointmentsUpdated,
		RaiseVisibleIntervalsChanged,
		RecreateVisualData,
		StorageResourcesChanged,
		UpdateCellSelection,
		UpdateLayoutAppointments,
		UpdateLayoutTimeRegions,
		UpdateMoreButtons,
		UpdateNavigationButtons,
		VisibleIntervalsChanged
	}
}
