// Stand-in for the data library's sequence extensions (absent framework).
using System;
using System.Collections.Generic;

namespace DevExpress.Data.Extensions {
	public static class EnumerableExtensions {
		public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate) { return default; }
	}
}
