// Stand-in for the scheduler's view kinds (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ViewType {
		DayView,
		WorkWeekView,
		WeekView,
		MonthView,
		TimelineView,
		ListView,
		AgendaView
	}
}
