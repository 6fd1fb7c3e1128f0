// Stand-in for the control suite's hash code helper (absent framework).
namespace DevExpress.Utils {
	public static class HashCodeHelper {
		public static int Calculate(int a, int b, int c, int d) { return default; }
	}
}
