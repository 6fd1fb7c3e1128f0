// Stand-in for the scheduler's timeline hit info builder (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	class ScheduleViewHitInfoBuilder : SchedulerHitInfoBuilder {
	}
}
