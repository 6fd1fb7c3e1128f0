// Stand-in for the diagram core's diagram controller (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class DiagramController {
        public Rect ActualPageBounds { get; }
        public bool CanPrint { get; }
        public double ModifyZoomFactor(int delta) { return default; }
        public DiagramController() { }
        /// <summary>
        /// This stub ignores the diagram argument, and ModifyZoomFactor returns 0 for any delta;
        /// DevExpress ties the controller to the diagram.
        /// </summary>
        public DiagramController(IDiagramControl diagram) { }
        internal virtual System.Collections.Generic.IEnumerable<ResizeMode> GetSelectionResizeModes() { return default; }
        public ILayersHost LayersHost { get; set; }
        protected void RegisterRoutingStrategy(ConnectorType connectorType, DevExpress.Diagram.Core.Routing.DiagramRoutingStrategy strategy) { }
        public System.Collections.Generic.IEnumerable<IDiagramItem> SelectedItems { get; }
    }
}
