// Stand-in for the scheduler's brush saving type, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum BrushSavingType {
		Auto
	}
}
