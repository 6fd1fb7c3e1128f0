// Stand-in for the diagram's before add items event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramBeforeAddItemsEventArgs : EventArgs, IDiagramBeforeAddItemsEventArgs {
    }
}
