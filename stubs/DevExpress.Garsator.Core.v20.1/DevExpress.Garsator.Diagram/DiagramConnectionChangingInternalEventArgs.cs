// Stand-in for the diagram's connection changing internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramConnectionChangingInternalEventArgs : EventArgs, IDiagramConnectionChangingInternalEventArgs {
    }
}
