// Stand-in for the internal color conversions (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Internal {
    /// <summary>
    /// Both conversions ignore their argument here: ToPlatformColor always gives null and
    /// ToCoreColor an empty color, where the library converts the given value.
    /// </summary>
    public static class ColorExtensions {
        public static Color? ToPlatformColor(this System.Drawing.Color? color) { return default; }
        public static System.Drawing.Color ToCoreColor(this Color color) { return default; }
    }
}
