// Stand-in for the diagram's item style conversions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public static class ItemStyleExtensions {
        public static IDiagramItemStyle AsItemStyle(this Style style) { return default; }
    }
}
