// Stand-in for the diagram's has changes changed internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramHasChangesChangedInternalEventArgs : EventArgs, IDiagramHasChangesChangedInternalEventArgs {
    }
}
