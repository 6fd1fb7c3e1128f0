// Stand-in for the scheduler's hit test type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum SchedulerHitTestType {
		AllDayArea,
		Appointment,
		Cell,
		DayHeader,
		ResourceHeader,
		Ruler,
		TimeRegion
	}
}
