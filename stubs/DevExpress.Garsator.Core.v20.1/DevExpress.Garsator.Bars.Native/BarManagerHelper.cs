// Stand-in for the control suite's bar manager helper (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Bars.Native {
	public static class BarManagerHelper {
		public static BarPopupBase GetPopup(DependencyObject element) { return default; }
	}
}
