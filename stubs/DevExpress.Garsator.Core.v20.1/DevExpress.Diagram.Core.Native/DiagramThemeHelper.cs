// Stand-in for the diagram core's theme helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class DiagramThemeHelper {
        public static PaletteCollection GetColorEditPalette(DiagramColorPalette palette) { return default; }
        public static Pen GetPen(Pen pen, Brush stroke, double thickness, DoubleCollection dashArray, PenLineCap lineCap) { return default; }
        public static Style CreateMergedStyle(Style baseStyle, IEnumerable<Style> styles) { return default; }
        public static Style CreateMergedStyle(Style baseStyle, params Style[] styles) { return default; }
    }
}
