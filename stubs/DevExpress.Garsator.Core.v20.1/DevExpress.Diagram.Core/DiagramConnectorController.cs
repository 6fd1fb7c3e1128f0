// Stand-in for the diagram core's connector controller (absent framework).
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
    /// UpdateRoute and the change notifications are empty and GetShape returns null here, whereas
    /// DevExpress recomputes the connector's route and geometry.
    /// </summary>
    public class DiagramConnectorController : DiagramItemController {
        public DiagramConnectorController(IDiagramConnector connector) : base(connector) { }
        public static IEnumerable<ConnectorLabelType> LabelTypes { get; }
        public static Size DefaultArrowSize { get; }
        public Rect ContentBounds { get; }
        public ShapeGeometry GetShape() { return default; }
        public void InvalidateContentBounds() { }
        public void InvalidateLabelBounds() { }
        public void UpdateRoute() { }
        public void OnAppearancePropertyChanged() { }
        public void OnTypeChanged() { }
        public void OnContentChanged() { }
        public void OnLabelChanged(ConnectorLabelType labelType) { }
        public void OnLabelOffsetChanged() { }
        public void OnContentBackgroundChanged() { }
        public void OnPointChanged(Point oldValue, ConnectorPointType pointType) { }
        public void OnItemChanged(IDiagramItem oldValue, ConnectorPointType pointType) { }
        public void OnItemPointIndexChanged(int oldValue, ConnectorPointType pointType) { }
        public void OnPointsChanged() { }
    }
}
