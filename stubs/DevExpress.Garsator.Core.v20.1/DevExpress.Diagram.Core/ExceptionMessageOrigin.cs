// Stand-in for the diagram core's exception message origin (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ExceptionMessageOrigin {
        Default
    }
}
