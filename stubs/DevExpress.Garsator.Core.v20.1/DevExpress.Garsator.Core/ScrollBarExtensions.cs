// Stand-in for the control suite's scroll bar attached properties (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class ScrollBarExtensions {
        /// <summary>
        /// Unlike the library, these setters store nothing and the getter always returns
        /// TouchOverlap.
        /// </summary>
        public static void SetAllowMouseScrolling(DependencyObject element, bool value) {
        }
        public static void SetAllowShiftKeyMode(DependencyObject element, bool value) {
        }
        public static void SetScrollBarMode(DependencyObject element, ScrollBarMode value) {
        }
        public static ScrollBarMode GetScrollBarMode(DependencyObject element) { return default; }
        public static readonly DependencyProperty ScrollBarModeProperty = DependencyProperty.RegisterAttached("ScrollBarMode", typeof(ScrollBarMode), typeof(ScrollBarExtensions), new FrameworkPropertyMetadata(ScrollBarMode.TouchOverlap, FrameworkPropertyMetadataOptions.Inherits));
    }
}
