// Stand-in for the diagram's after clone items event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramAfterCloneItemsEventArgs : EventArgs, IDiagramAfterCloneItemsEventArgs {
    }
}
