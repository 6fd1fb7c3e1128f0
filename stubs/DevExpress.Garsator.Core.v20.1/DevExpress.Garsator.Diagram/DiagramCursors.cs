// Stand-in for the diagram's cursors (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public static class DiagramCursors {
        /// <summary>
        /// Null here; the library supplies a cursor.
        /// </summary>
        public static System.Windows.Input.Cursor DefaultCursor { get; }
        public static System.Windows.Input.Cursor DragRemove { get; set; }
    }
}
