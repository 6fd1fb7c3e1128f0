// Stand-in for the scheduler's time region type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionType {
		ChangedOccurrence,
		DeletedOccurrence,
		Normal,
		Occurrence,
		Pattern
	}
}
