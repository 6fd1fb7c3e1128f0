// Stand-in for the scheduler's time marker container panel, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeMarkerContainerPanel : Panel {
	}
}
