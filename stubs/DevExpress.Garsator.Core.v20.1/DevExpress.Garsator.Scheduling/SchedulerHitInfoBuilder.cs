// Stand-in for the scheduler's scheduler hit info builder, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class SchedulerHitInfoBuilder {
	}
}
