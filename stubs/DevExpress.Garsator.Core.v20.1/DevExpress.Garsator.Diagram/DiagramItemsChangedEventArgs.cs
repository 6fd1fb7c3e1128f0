// Stand-in for the diagram's items changed event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemsChangedEventArgs : EventArgs, IDiagramItemsChangedEventArgs {
    }
}
