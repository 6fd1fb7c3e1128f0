// Stand-in for the diagram core's layout kind (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum DiagramLayoutKind {
        Tree
    }
}
