// Stand-in for the control suite's date navigator calendar view (absent framework).
namespace DevExpress.Garsator.Editors.DateNavigator {
	public enum DateNavigatorCalendarView {
		Month
	}
}
