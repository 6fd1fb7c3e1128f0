// Stand-in for the scheduler's time indicator visibility modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeIndicatorVisibility {
		TodayView
	}
}
