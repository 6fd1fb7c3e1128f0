// Stand-in for the scheduler's day time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleDay : TimeScaleBase {
	}
}
