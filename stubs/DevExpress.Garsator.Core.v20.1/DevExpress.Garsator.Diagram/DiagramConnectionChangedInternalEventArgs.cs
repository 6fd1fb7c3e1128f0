// Stand-in for the diagram's connection changed internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramConnectionChangedInternalEventArgs : EventArgs, IDiagramConnectionChangedInternalEventArgs {
    }
}
