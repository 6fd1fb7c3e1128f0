// Stand-in for the scheduler's timeline view modes (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum TimelineViewMode {
		Day,
		Grouped,
		TimeScales
	}
}
