// Stand-in for the control suite's floating-point comparison helpers (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public static class DoubleExtensions {
		public static bool AreClose(this double value1, double value2) { return default; }
		public static bool IsZero(this double value) { return default; }
	}
}
