// Stand-in for the diagram core's background page utilities (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class DiagramBackgroundPageUtils {
        public static BackgroundPagesInfo CreateBackgroundPagesInfo(IDiagramControl diagram, Rect pageBounds, double scale) { return default; }
    }
}
