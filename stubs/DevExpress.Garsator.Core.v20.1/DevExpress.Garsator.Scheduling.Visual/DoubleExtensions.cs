// Stand-in for the scheduler's device-pixel rounding extension, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public static class DoubleExtensions {
		public static double RoundToDpi(this double value) { return default; }
	}
}
