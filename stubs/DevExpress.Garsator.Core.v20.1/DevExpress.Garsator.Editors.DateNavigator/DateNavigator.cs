// Stand-in for the editors' date navigator control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors.DateNavigator {
	public class DateNavigator : Control {
		public DateNavigatorCalendarView CalendarView { get; set; }
	}
}
