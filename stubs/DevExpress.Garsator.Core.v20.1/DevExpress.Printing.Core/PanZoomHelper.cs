// Stand-in for the printing core's pan and zoom helper (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Printing.Core {
    /// <summary>
    /// Every method here does nothing or returns default, so drags never start, rectangles come
    /// back zero-sized and no offset or zoom changes.
    /// </summary>
    public static class PanZoomHelper {
        public static void UpdatePanZoomState(PanZoomState state, IDiagramControl diagram, Point position, double width, double height) { }
        public static DiagramPlatformCursor GetCursor(IDiagramControl diagram, PanZoomState state, Point position, double width, double height, bool isPressed) { return default; }
        public static bool IsDragStarted(PanZoomState state, Point position) { return default; }
        public static Rect GetClientAreaOnMouseMove(IDiagramControl diagram, PanZoomState state, Point position, Action<Rect?> updatePreview) { return default; }
        public static void UpdateOffsetAndZoom(Rect clientFrameBounds, IDiagramControl diagram, PanZoomState state) { }
        public static void OnMouseUp(IDiagramControl diagram, PanZoomState state, Point position, bool isClick, Action onClick) { }
        public static Rect GetMapBounds(IDiagramControl diagram, double width, double height) { return default; }
        public static Rect ConvertToMapRect(IDiagramControl diagram, double width, double height) { return default; }
    }
}
