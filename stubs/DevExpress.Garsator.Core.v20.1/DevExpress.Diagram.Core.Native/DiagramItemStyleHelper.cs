// Stand-in for the diagram core's item style helper (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public static class DiagramItemStyleHelper {
        public static System.Drawing.Color? GetColorByEditUnit(DiagramItemEditUnit editUnit, string propertyName, DiagramColorPalette palette) { return default; }
        public static System.Drawing.Color? GetDefaultColorFromBrush(IDiagramControl diagram, string propertyName) { return default; }
        public static PropertyDescriptor GetColorIdPropertyDescriptor(string propertyName) { return default; }
        public static PropertyDescriptor GetColorPropertyDescriptor(string propertyName) { return default; }
        public static DiagramThemeColorId? GetColorIdByColor(DiagramColorPalette palette, System.Drawing.Color color) { return default; }
    }
}
