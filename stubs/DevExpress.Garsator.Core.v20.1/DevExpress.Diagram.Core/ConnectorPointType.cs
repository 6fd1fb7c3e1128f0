// Stand-in for the diagram core's connector point type (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ConnectorPointType {
        Begin,
        End
    }
}
