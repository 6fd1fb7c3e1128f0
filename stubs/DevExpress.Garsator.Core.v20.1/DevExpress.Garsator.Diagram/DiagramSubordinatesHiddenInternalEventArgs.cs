// Stand-in for the diagram's subordinates hidden internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramSubordinatesHiddenInternalEventArgs : EventArgs, IDiagramSubordinatesHiddenInternalEventArgs {
    }
}
