// Stand-in for the diagram core's tree layout settings (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Layout {
    public class TreeLayoutSettings {
        public TreeLayoutSettings(double horizontalSpacing, double verticalSpacing, LayoutDirection direction) { }
    }
}
