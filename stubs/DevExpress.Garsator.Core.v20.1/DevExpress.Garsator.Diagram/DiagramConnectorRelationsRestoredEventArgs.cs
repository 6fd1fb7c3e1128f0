// Stand-in for the diagram's connector relations restored event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramConnectorRelationsRestoredEventArgs : EventArgs, IDiagramConnectorRelationsRestoredEventArgs {
    }
}
