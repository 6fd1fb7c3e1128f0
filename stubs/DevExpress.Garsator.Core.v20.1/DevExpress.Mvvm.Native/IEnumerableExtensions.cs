// Stand-in for the control suite's sequence helpers (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Mvvm.Native {
    public static class IEnumerableExtensions {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
        }
    }
}
