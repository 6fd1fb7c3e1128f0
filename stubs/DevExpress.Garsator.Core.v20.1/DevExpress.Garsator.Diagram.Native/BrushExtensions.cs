// Stand-in for the diagram's brush conversions (absent framework).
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
    public static class BrushExtensions {
        /// <summary>
        /// Both return null here; the library converts the brush.
        /// </summary>
        public static BrushInfo ToCoreBrush(this Brush brush) { return default; }
        public static Brush ToPlatformBrush(this BrushInfo brush) { return default; }
    }
}
