// Stand-in for the scheduler's clipboard controller (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	static class SchedulerClipboardController {
		public static void RegisterClipboardCommandBindings() { }
		public static void CopyToClipboard(SchedulerControl scheduler) { }
		public static bool CanCopyToClipboard(SchedulerControl scheduler) { return default; }
		public static void PasteFromClipboard(SchedulerControl scheduler) { }
		public static bool CanPasteFromClipboard(SchedulerControl scheduler) { return default; }
		public static void CutToClipboard(SchedulerControl scheduler) { }
		public static bool CanCutToClipboard(SchedulerControl scheduler) { return default; }
	}
}
