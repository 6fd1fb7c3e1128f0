// Stand-in for the diagram core's connector type (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ConnectorType {
        RightAngle,
        Curved,
    }
}
