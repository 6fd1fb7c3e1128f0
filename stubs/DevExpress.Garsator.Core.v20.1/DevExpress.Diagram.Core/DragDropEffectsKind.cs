// Stand-in for the diagram core's drag-drop effects kind (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    [Flags]
    public enum DragDropEffectsKind {
        None
    }
}
