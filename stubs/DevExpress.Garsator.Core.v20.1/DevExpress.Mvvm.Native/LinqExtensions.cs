// Stand-in for the control suite's enumerable helpers (absent framework).
using System.Collections.Generic;
namespace DevExpress.Mvvm.Native {
	public static class LinqExtensions {
		public static IEnumerable<T> Yield<T>(this T item) { return default; }
	}
}
