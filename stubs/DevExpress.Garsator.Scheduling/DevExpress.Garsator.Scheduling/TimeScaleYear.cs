// Stand-in for the scheduler's year time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleYear : TimeScaleBase {
	}
}
