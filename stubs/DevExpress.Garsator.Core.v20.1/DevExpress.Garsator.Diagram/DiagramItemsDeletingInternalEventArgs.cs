// Stand-in for the diagram's items deleting internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemsDeletingInternalEventArgs : EventArgs, IDiagramItemsDeletingInternalEventArgs {
    }
}
