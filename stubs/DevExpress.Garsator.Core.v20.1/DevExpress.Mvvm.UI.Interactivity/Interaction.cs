// Stand-in for the MVVM helpers' interaction attached properties (absent framework).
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
namespace DevExpress.Mvvm.UI.Interactivity {
    public static class Interaction {
        public static IList GetBehaviors(DependencyObject obj) { return default; }
    }
}
