// Stand-in for the diagram core's layout extensions (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Layout {
    /// <summary>
    /// Empty here, unlike the library's tree layout.
    /// </summary>
    public static class DiagramLayoutExtensions {
        public static void ApplyTreeLayoutCore(this IDiagramControl diagram, TreeLayoutSettings settings, SplitToConnectedComponentsMode splitMode, ThicknessInfo margin) { }
    }
}
