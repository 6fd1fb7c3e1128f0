// Stand-in for the scheduler's interval resource view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class IntervalResourceViewModel {
	}
}
