// Stand-in for the scheduler's time scale control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeScaleControl : Control {
	}
}
