// Stand-in for the scheduler's day view settings sync helper (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class DayViewSettingsSyncHelper {
		public static bool IsPropertySet(DependencyObject owner, DependencyProperty property) { return default; }
	}
}
