// Stand-in for the scheduler's device-pixel rounding helper, which the part declares in Visual/TimeScaleRulerPanel.cs (not joined yet); delete this file when that file joins (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public static class DpiUtils {
		public static double RoundToDpi(this double value) { return default; }
	}
}
