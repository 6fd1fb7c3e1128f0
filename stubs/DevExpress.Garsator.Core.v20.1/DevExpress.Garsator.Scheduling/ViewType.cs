// Stand-in for the scheduler's view type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ViewType {
		AgendaView,
		DayView,
		ListView,
		MonthView,
		TimelineView,
		WeekView,
		WorkWeekView
	}
}
