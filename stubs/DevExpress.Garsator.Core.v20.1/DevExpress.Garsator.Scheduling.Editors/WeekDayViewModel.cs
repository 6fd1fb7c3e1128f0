// Stand-in for the scheduler's week day view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Editors {
	public class WeekDayViewModel {
	}
}
