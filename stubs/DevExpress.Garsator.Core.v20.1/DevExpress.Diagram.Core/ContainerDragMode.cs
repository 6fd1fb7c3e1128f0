// Stand-in for the diagram core's container drag mode (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ContainerDragMode {
        ByHeader,
        HeaderOnly,
    }
}
