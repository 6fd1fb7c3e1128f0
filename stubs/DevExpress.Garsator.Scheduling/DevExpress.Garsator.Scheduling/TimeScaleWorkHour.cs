// Stand-in for the scheduler's work hour time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleWorkHour : TimeScaleBase {
	}
}
