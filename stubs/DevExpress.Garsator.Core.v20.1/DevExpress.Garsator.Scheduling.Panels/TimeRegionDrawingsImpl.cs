// Stand-in for the scheduler's time region drawings impl, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRegionDrawingsImpl {
	}
}
