// Stand-in for the diagram core's sequence helpers (absent framework).
using System.Collections.Generic;
namespace DevExpress.Diagram.Core.Native {
    public static class EnumerableExtensions {
        public static IEnumerable<T> SetElementAt<T>(this IEnumerable<T> source, int index, T element) { return default; }
    }
}
