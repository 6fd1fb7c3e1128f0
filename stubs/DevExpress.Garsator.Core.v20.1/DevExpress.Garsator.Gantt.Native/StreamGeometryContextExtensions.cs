// Stand-in for the gantt view's geometry drawing helpers (absent framework).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    public static class StreamGeometryContextExtensions {
        public static void PolyLineTo(this StreamGeometryContext context, IList<Point> points, bool isStroked, bool isSmoothJoin, double cornerRadius, Point startPoint) { }
    }
}
