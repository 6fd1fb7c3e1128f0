// Stand-in for the scheduler's schedule view time scale controller, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class ScheduleViewTimeScaleController {
	}
}
