// Stand-in for the diagram's clone item event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCloneItemEventArgs : EventArgs, IDiagramCloneItemEventArgs {
    }
}
