// Stand-in for the scheduler's time indicator visibility, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeIndicatorVisibility {
		TodayView
	}
}
