// Stand-in for the scheduler's focus-moving helper (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class MoveFocusHelper {
		public static void MoveFocus(UIElement element, bool reverse) { }
	}
}
