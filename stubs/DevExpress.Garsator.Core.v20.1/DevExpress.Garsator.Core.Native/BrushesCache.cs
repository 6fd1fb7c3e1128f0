// Stand-in for the control suite's brush cache (absent framework).
using System.Windows.Media;

namespace DevExpress.Garsator.Core.Native {
	public static class BrushesCache {
		public static SolidColorBrush GetBrush(Color color) { return default; }
	}
}
