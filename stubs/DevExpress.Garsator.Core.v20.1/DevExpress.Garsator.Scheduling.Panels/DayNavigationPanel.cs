// Stand-in for the scheduler's day view navigation panel, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayNavigationPanel : Panel {
	}
}
