// Stand-in for the diagram core's broken line segment (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public class BrokenLineSegment {
        public Point From { get; }
        public Point To { get; }
    }
}
