// Stand-in for the diagram core's axis line (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    /// <summary>
    /// Arguments are ignored here, so From and To stay (0,0), unlike the library.
    /// </summary>
    public struct AxisLine {
        public Point From { get; }
        public Point To { get; }
        public AxisLine(Point from, double length, OrientationKind orientation) { }
        public AxisLine CorrectForRender() { return default; }
    }
}
