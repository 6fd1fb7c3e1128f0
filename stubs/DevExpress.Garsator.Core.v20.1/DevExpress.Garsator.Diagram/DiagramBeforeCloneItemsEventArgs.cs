// Stand-in for the diagram's before clone items event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramBeforeCloneItemsEventArgs : EventArgs, IDiagramBeforeCloneItemsEventArgs {
    }
}
