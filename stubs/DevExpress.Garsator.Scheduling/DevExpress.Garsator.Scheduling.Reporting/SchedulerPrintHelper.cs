// Stand-in for the scheduler's printing helper (absent framework).
using System.Windows;
using DevExpress.XtraScheduler.Reporting;

namespace DevExpress.Garsator.Scheduling.Reporting {
	static class SchedulerPrintHelper {
		public static ISchedulerReport CreateReport(SchedulerControl scheduler, ReportTemplate reportTemplate) { return default; }
		public static ISchedulerReport CreateEmptyReport(SchedulerControl scheduler) { return default; }
		public static void Print(SchedulerControl scheduler, ReportTemplate reportTemplate) { }
		public static void PrintDirect(SchedulerControl scheduler, ReportTemplate reportTemplate, string printerName) { }
		public static void ShowPrintPreview(SchedulerControl scheduler, FrameworkElement owner, ReportTemplate reportTemplate, string title, bool dialog, bool ribbon) { }
	}
}
