// Stand-in for the control suite's collection binding helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Mvvm {
	/// <summary>
	/// Both return null and copy no items, unlike the library.
	/// </summary>
	public static class CollectionBindingHelper {
		public static IDisposable BindOneWay<TTarget, TSource>(IList<TTarget> target, Func<TSource, TTarget> itemConverter, IEnumerable<TSource> source, bool useStrongReferences = false, bool reverse = false) { return default; }
		public static IDisposable Bind<TTarget, TSource>(IList<TTarget> target, Func<TSource, TTarget> itemConverter, Func<TTarget, TSource> itemBackConverter, IList source, bool reverse, bool useStrongReferences) { return default; }
    }
}
