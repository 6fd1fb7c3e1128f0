// Stand-in for the internal maybe-monad extensions (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Internal {
    /// <summary>
    /// With always returns null in this stub and never calls the evaluator, unlike the library,
    /// which returns the evaluator's result for non-null input.
    /// </summary>
    public static class MayBeExtensions {
        public static TR With<TI, TR>(this TI input, Func<TI, TR> evaluator) where TI : class where TR : class { return default; }
    }
}
