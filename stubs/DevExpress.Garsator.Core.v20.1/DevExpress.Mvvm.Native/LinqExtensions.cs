// Stand-in for the control suite's enumerable helper methods (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    /// <summary>
    /// ForEach here calls no action and Yield returns null, unlike the library's one-element
    /// sequence.
    /// </summary>
    public static class LinqExtensions {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) { }
        public static IEnumerable<T> Yield<T>(this T singleElement) { return default; }
        public static T[] YieldToArray<T>(this T singleElement) { return default; }
        public static IEnumerable<T> Unfold<T>(this T start, Func<T, T> next, Func<T, bool> stop) { return default; }
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate) { return default; }
        public static bool IsSingle<T>(this IEnumerable<T> source) { return default; }
        public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> getItems) { return default; }
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action, bool a) { }
    }
}
