// Stand-in for the MVVM helpers' sequence extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    public static class LinqExtensions {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) { }
        public static T[] YieldToArray<T>(this T item) { return default; }
    }
}
