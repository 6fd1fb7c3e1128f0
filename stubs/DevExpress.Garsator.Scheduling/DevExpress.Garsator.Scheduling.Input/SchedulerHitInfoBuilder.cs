// Stand-in for the scheduler's hit info builder (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	class SchedulerHitInfoBuilder : HitInfoBuilderBase {
		protected override void BuildCore(SchedulerControl scheduler, System.Windows.Point hitPoint, SchedulerHitInfoCollection hitInfoCollection) { }
	}
}
