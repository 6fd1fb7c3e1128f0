// Stand-in for the diagram's framework element extensions (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram.Native {
    public static class FrameworkElementExtensions {
        public static Size GetSize(this FrameworkElement element) { return default; }
        public static void SetSize(this FrameworkElement element, Size size) { }
    }
}
