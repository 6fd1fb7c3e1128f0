// Stand-in for the scheduler's string localizer (absent framework).
namespace DevExpress.Garsator.Scheduling.Common {
	public class SchedulerLocalizer {
		public static string GetString(SchedulerStringId id) { return default; }
	}
}
