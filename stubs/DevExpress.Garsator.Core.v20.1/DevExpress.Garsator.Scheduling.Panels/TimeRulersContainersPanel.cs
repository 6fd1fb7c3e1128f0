// Stand-in for the scheduler's time rulers containers panel, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRulersContainersPanel : Panel {
	}
}
