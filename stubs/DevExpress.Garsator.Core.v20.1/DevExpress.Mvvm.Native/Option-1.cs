// Stand-in for the MVVM helpers' optional value (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
    public struct Option<T> {
        public static Option<T> Empty { get { return default; } }
        public static Option<T> Default { get { return default; } }
        public bool HasValue { get; }
        public void DoIfHasValue(Action<T> action) { }
        /// <summary>
        /// Returns default here even when empty, not the none value.
        /// </summary>
        public TResult Match<TResult>(Func<T, TResult> some, TResult none) { return default; }
    }
}
