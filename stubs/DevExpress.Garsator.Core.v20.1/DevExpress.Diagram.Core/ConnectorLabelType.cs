// Stand-in for the diagram core's connector label type (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ConnectorLabelType {
        BeginLeft,
        BeginRight,
        EndLeft,
        EndRight
    }
}
