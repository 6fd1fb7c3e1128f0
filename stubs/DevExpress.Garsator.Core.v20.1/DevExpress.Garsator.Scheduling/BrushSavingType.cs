// Stand-in for the scheduler's brush saving modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum BrushSavingType {
		Auto
	}
}
