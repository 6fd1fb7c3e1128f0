// Stand-in for the diagram's thickness extensions (absent framework).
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
    public static class ThicknessExtensions {
        /// <summary>
        /// Scale and Add give zero thickness and conversions zero or null; the library computes
        /// real values.
        /// </summary>
        public static Thickness Scale(this Thickness thickness, double scale) { return default; }
        public static Thickness Add(this Thickness thickness, Thickness other) { return default; }
        public static ThicknessInfo ToCoreThickness(this Thickness thickness) { return default; }
        public static Thickness ToPlatformThickness(this ThicknessInfo thickness) { return default; }
        public static ThicknessInfo? ToCoreNullableThickness(this Thickness? thickness) { return default; }
        public static Thickness? ToPlatformNullableThickness(this ThicknessInfo? thickness) { return default; }
    }
}
