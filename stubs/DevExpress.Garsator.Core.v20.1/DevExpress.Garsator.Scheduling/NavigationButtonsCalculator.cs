// Stand-in for the scheduler's navigation buttons calculator, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class NavigationButtonsCalculator {
	}
}
