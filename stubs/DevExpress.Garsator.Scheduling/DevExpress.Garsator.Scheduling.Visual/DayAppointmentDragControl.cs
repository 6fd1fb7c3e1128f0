// Stand-in for the scheduler's day appointment drag preview control, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class DayAppointmentDragControl : Control {
	}
}
