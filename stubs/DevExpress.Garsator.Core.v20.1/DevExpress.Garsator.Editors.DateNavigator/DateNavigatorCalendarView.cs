// Stand-in for the editors' date navigator calendar view kinds (absent framework).
namespace DevExpress.Garsator.Editors.DateNavigator {
	public enum DateNavigatorCalendarView {
		Month
	}
}
