// Stand-in for the scheduler's work day time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleWorkDay : TimeScaleBase {
	}
}
