// Stand-in for the scheduler's timeline view mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum TimelineViewMode {
		Day,
		Grouped,
		TimeScales
	}
}
