// Stand-in for the diagram core's math helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class MathHelper {
        public static Point GetPointPosition(Point from, double ratio, Point to) { return default; }
        public static Point ScalePoint(this Point point, double scale) { return default; }
    }
}
