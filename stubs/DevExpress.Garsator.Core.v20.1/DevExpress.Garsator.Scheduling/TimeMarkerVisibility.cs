// Stand-in for the scheduler's time marker visibility, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeMarkerVisibility {
		TodayView
	}
}
