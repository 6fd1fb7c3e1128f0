// Stand-in for the scheduler's time marker visibility modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeMarkerVisibility {
		TodayView
	}
}
