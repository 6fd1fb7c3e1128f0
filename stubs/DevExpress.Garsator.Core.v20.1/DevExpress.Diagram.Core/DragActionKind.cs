// Stand-in for the diagram core's drag action kind (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum DragActionKind {
        Continue,
        Drop,
        Cancel
    }
}
