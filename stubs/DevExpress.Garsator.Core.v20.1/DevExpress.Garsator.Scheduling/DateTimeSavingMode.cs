// Stand-in for the scheduler's date time saving mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DateTimeSavingMode {
		Auto
	}
}
