// Stand-in for the scheduler's dx color saving type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DXColorSavingType {
		Auto
	}
}
