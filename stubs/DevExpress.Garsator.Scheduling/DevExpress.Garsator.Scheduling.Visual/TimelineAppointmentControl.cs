// Stand-in for the scheduler's timeline appointment control, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimelineAppointmentControl : Control {
	}
}
