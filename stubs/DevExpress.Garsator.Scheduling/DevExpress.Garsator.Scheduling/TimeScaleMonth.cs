// Stand-in for the scheduler's month time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleMonth : TimeScaleBase {
	}
}
