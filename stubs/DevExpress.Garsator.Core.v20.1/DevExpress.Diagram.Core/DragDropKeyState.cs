// Stand-in for the diagram core's drag-drop key state (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    [Flags]
    public enum DragDropKeyState {
        None
    }
}
