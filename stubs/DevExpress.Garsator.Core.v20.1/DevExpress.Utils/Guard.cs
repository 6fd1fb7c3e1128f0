// Stand-in for the control suite's argument checks (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Utils {
    /// <summary>
    /// These checks never throw here, whereas the library's ArgumentNotNull throws
    /// ArgumentNullException on null.
    /// </summary>
    public static class Guard {
        public static void ArgumentNotNull(object value, string name) { }
        public static T ArgumentMatchType<T>(object arg0, object arg1) { return default; }
        public static void ArgumentMatch<T>(T value, string name, Func<T, bool> predicate) { }
    }
}
