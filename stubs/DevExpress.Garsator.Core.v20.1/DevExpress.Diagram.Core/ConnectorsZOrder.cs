// Stand-in for the diagram core's connectors z-order (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ConnectorsZOrder {
        Bottom
    }
}
