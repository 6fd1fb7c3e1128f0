// Stand-in for the scheduler's hour time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleHour : TimeScaleBase {
	}
}
