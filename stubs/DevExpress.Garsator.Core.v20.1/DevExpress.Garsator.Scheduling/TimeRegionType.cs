// Stand-in for the scheduler's time region kinds (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionType {
		Normal,
		Pattern,
		Occurrence,
		ChangedOccurrence,
		DeletedOccurrence
	}
}
