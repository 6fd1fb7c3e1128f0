// Stand-in for the scheduler's day navigation panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayNavigationPanel {
	}
}
