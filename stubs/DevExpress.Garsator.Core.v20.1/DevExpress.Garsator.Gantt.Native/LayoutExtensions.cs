// Stand-in for the gantt view's size and formatted text helpers (absent framework).
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    public static class LayoutExtensions {
        public static bool IsZero(this Size size) { return default; }
        public static void SetMaxTextWidth(this FormattedText text, double value) { }
        public static void SetMaxTextHeight(this FormattedText text, double value) { }
        public static void SetTextAlignment(this FormattedText text, TextAlignment value) { }
    }
}
