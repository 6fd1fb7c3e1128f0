// Stand-in for the diagram's cursor conversions (absent framework).
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using IInputElement = DevExpress.Diagram.Core.Native.IInputElement;
namespace DevExpress.Garsator.Diagram {
    public static class CursorExtensions {
        /// <summary>
        /// Returns null, so no cursor, unlike the library.
        /// </summary>
        public static System.Windows.Input.Cursor ToPlatformCursor(this DiagramPlatformCursor cursor) { return default; }
    }
}
