// Stand-in for the scheduler's utility methods (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public static class GarsatorSchedulerUtils {
		public static string GetApplicationName() { return default; }
	}
}
