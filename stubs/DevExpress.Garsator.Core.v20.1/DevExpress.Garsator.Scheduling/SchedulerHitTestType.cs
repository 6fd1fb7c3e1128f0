// Stand-in for the control suite's scheduler hit test type (absent framework).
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
