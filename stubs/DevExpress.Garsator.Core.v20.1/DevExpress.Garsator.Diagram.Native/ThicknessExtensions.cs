// Stand-in for the diagram's thickness extensions (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram.Native {
    public static class ThicknessExtensions {
        public static Thickness Scale(this Thickness thickness, double scale) { return default; }
    }
}
