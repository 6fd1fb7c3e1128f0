// Stand-in for the scheduler's scheduler date navigator style settings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class SchedulerDateNavigatorStyleSettings {
	}
}
