// Stand-in for the scheduler's view update actions helper (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public static class UpdateActionsHelper {
		public static bool Contains(this UpdateActions actions, UpdateActions value) { return default; }
	}
}
