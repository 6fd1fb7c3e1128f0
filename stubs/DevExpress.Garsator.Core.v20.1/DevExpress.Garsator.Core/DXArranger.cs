// Stand-in for the control suite's layout rounding helper (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
	public static class DXArranger {
		public static Size Ceiling(Size size) { return default; }
	}
}
