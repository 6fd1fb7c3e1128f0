// Stand-in for the scheduler's interval resource view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class IntervalResourceViewModel {
	}
}
