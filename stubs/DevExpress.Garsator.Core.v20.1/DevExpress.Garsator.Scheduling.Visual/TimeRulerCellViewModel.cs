// Stand-in for the scheduler's time ruler cell view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimeRulerCellViewModel {
	}
}
