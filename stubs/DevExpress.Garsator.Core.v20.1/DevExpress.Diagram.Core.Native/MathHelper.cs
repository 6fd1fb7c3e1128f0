// Stand-in for the diagram core's native math helper (absent framework).
using System.Windows;
namespace DevExpress.Diagram.Core.Native {
    public static class MathHelper {
        public static Rect IntersectRect(Rect rect1, Rect rect2) { return default; }
        public static Size Swap(Size size) { return default; }
    }
}
