// Stand-in for the diagram core's exception message action (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ExceptionMessageAction {
        Default
    }
}
