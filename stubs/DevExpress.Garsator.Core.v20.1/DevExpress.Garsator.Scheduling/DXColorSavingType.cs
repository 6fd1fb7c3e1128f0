// Stand-in for the scheduler's color saving modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DXColorSavingType {
		Auto
	}
}
