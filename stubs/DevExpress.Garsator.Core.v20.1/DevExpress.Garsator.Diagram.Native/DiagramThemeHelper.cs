// Stand-in for the diagram's theme helper (absent framework).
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
    public static class DiagramThemeHelper {
        public static Pen GetPen(Pen pen, Brush stroke, double thickness, DoubleCollection dashArray, PenLineCap lineCap) { return default; }
        public static Style CreateMergedStyle(Style baseStyle, IEnumerable<Style> styles) { return default; }
        public static Style CreateMergedStyle(Style baseStyle, params Style[] styles) { return default; }
    }
}
