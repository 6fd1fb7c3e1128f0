// Stand-in for the diagram core's container controller (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    /// <summary>
    /// UpdateShape is empty and CoerceShape returns null for any shape here, whereas DevExpress
    /// returns a usable container shape.
    /// </summary>
    public class DiagramContainerController : DiagramItemController {
        public DiagramContainerController(IDiagramContainer container) : base(container) { }
        public void UpdateShape(bool force) { }
        public ContainerShapeDescription CoerceShape(ContainerShapeDescription shape) { return default; }
        public void OnShowHeaderChanged() { }
        public void OnIsCollapsedChanged() { }
        public void OnCanCollapseChanged() { }
        public void OnCollapseContainerButtonSizeChanged() { }
        public void OnCollapseContainerButtonPaddingChanged() { }
        public void OnActualIsContainerCollapseButtonVisibleChanged() { }
        public Rect GetActualCollapseButtonBounds() { return default; }
        internal virtual bool CanDeleteCore() { return default; }
        internal virtual DevExpress.Diagram.Core.InteractiveLayout.IActualPaddingInfo CalculateActualPadding(Size itemSize, string header) { return default; }
    }
}
