// Stand-in for the diagram core's connector extensions (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core.Native {
    /// <summary>
    /// Every method returns null or zero here, unlike the library's computed labels and controller.
    /// </summary>
    public static class DiagramConnectorExtensions {
        public static DiagramConnectorController Controller(this IDiagramConnector connector) { return default; }
        public static string GetLabel(this IDiagramConnector connector, ConnectorLabelType labelType) { return default; }
        public static Rect GetLabelBounds(this IDiagramConnector connector, ConnectorLabelType labelType) { return default; }
        public static Point GetLabelPosition(this IDiagramConnector connector, ConnectorLabelType labelType) { return default; }
    }
}
