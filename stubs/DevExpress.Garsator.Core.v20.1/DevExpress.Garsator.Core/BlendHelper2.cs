// Stand-in for the control suite's palette blend helper (absent framework).
using System;
using System.Windows.Media;

namespace DevExpress.Garsator.Core {
	public static class BlendHelper2 {
		public static event EventHandler PaletteChanged;
		public static Color CalcPalette(Color color) { return default; }
	}
}
