// Stand-in for the scheduler's quarter time scale (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleQuarter : TimeScaleBase {
	}
}
