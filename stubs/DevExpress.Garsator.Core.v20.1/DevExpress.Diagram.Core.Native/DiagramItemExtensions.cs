// Stand-in for the diagram core's item extensions (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    public static class DiagramItemExtensions {
        public static void NotifyLayoutChanged(this IDiagramItem item) { }
        public static void NotifyInteractionAndSelectionCommandsChanged(this IDiagramItem item) { }
        public static void NotifyInteractionChanged(this IDiagramItem item) { }
        public static DiagramItemStyles Styles(this IDiagramItem item) { return default; }
        public static IDiagramItem ParentItem(this IDiagramItem item) { return default; }
        public static Rect Bounds(this IDiagramItem item) { return default; }
        public static Point DiagramPosition(this IDiagramItem item) { return default; }
        /// <summary>
        /// In this stub GetSelfAndChildren gives null rather than a sequence, so a foreach over its
        /// result throws NullReferenceException, while the library's method yields at least the
        /// item itself.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<IDiagramItem> GetSelfAndChildren(this IDiagramItem item) { return default; }
        public static Rect DiagramBounds(this IDiagramItem item) { return default; }
        public static IDiagramControl GetRootDiagram(this IDiagramItem item) { return default; }
        public static bool IsInDiagram(this IDiagramItem item) { return default; }
        public static Point GetRotationCenter(this IDiagramItem item) { return default; }
        public static string GetTextPropertyValue(this IDiagramItem item) { return default; }
    }
}
