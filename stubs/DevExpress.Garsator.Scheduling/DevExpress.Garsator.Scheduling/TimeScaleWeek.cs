// Stand-in for the scheduler's week time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleWeek : TimeScaleBase {
	}
}
