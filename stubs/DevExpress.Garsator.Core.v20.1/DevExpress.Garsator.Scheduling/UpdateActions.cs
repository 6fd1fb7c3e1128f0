// Stand-in for the scheduler's update actions, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	[System.Flags]
	public enum UpdateActions {
		UpdateIntervals,
		UpdateResources
	}
}
