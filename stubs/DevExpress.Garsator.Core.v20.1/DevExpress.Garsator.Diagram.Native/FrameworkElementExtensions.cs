// Stand-in for the diagram's framework element extensions (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Garsator.Diagram.Native {
    public static class FrameworkElementExtensions {
        /// <summary>
        /// Getters return empty sizes and bounds and setters change nothing, where the library
        /// reads and sets the element.
        /// </summary>
        public static Size GetSize(this FrameworkElement element) { return default; }
        public static void SetSize(this FrameworkElement element, Size size) { }
        public static Size GetMinSize(this FrameworkElement element) { return default; }
        public static void SetMinSize(this FrameworkElement element, Size size) { }
        public static Size GetActualSize(this FrameworkElement element) { return default; }
        public static void SetRotateTransform(this FrameworkElement element, double angle, Point center) { }
        public static Rect GetBounds(this FrameworkElement element) { return default; }
        public static void SetBounds(this FrameworkElement element, Rect bounds) { }
    }
}
