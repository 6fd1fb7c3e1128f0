// Stand-in for the diagram core's connector point move input element (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class MoveConnectorPointInputElement {
        public static IInputElement CreateMoveMiddlePointElement(IDiagramConnector connector, int pointIndex) { return default; }
    }
}
