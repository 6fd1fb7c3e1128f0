// Stand-in for the gantt view's string helpers (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    public static class StringExtensions {
        /// <summary>
        /// Always false here, even for an empty string.
        /// </summary>
        public static bool IsEmptyOrDot(this string value) { return default; }
    }
}
