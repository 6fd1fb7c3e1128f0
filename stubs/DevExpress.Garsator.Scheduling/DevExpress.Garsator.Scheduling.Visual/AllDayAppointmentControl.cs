// Stand-in for the scheduler's all-day appointment control, which the part's sources lack (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Visual {
	public class AllDayAppointmentControl : Control {
	}
}
