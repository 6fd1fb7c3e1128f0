// Stand-in for the scheduler's time ruler view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRulerViewModel {
	}
}
