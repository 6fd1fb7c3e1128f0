// Stand-in for the diagram core's direction conversions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.MVVM {
    public static class DirectionExtensions {
        public static DevExpress.Diagram.Core.Layout.LayoutDirection ToLayoutDirection(this Direction direction) { return default; }
    }
}
