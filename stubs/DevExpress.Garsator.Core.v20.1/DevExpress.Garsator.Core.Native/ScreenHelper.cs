// Stand-in for the control suite's screen helper (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public static class ScreenHelper {
		public static double DpiThicknessCorrection { get; }
		public static double ScaleX { get; } = 1;
	}
}
