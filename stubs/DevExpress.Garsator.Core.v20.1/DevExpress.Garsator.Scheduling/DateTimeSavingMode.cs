// Stand-in for the scheduler's date and time saving modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DateTimeSavingMode {
		Auto
	}
}
