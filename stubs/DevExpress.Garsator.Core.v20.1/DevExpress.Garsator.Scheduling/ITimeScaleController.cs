// Stand-in for the scheduler's i time scale controller, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public interface ITimeScaleController {
	}
}
