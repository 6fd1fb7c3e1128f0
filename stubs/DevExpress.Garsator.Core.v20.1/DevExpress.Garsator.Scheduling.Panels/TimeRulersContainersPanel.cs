// Stand-in for the scheduler's time rulers containers panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRulersContainersPanel {
	}
}
