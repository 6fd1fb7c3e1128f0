// Stand-in for the control suite's null-safe call helpers (absent framework).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.Mvvm.Native {
    /// <summary>
    /// All return default without calling the delegates; the library calls them, and Do returns
    /// input.
    /// </summary>
    public static class MayBe {
        public static TI Do<TI>(this TI input, Action<TI> action) where TI : class {
            return default;
        }
        public static TR With<TI, TR>(this TI input, Func<TI, TR> evaluator) where TI : class where TR : class {
            return default;
        }
        public static TR Return<TI, TR>(this TI input, Func<TI, TR> evaluator, Func<TR> fallback) where TI : class {
            return default;
        }
        public static bool ReturnSuccess<TI>(this TI input) where TI : class { return default; }
        public static TI If<TI>(this TI input, Func<TI, bool> evaluator) where TI : class { return default; }
        public static TR Return<TI, TR>(this TI? input, Func<TI?, TR> evaluator, Func<TR> fallback) where TI : struct { return default; }
    }
}
