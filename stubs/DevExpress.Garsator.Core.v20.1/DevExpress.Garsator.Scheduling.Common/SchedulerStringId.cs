// Stand-in for the scheduler's localizable string identifiers (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public enum SchedulerStringId {
		Appointment_AllDay,
		Caption_AgendaView,
		Caption_Busy,
		Caption_DayView,
		Caption_EmptyResource,
		Caption_Free,
		Caption_ListView,
		Caption_MonthView,
		Caption_OutOfOffice,
		Caption_SchedulerControl,
		Caption_Tentative,
		Caption_TimelineView,
		Caption_WeekView,
		Caption_WorkWeekView,
		Caption_WorkingElsewhere,
		Msg_Conflict,
		Msg_DateOutsideLimitInterval,
		Msg_InvalidEndDate,
		RemindersWindow_Now,
		RemindersWindow_OverdueTimeBeforeAppointmentStart
	}
}
