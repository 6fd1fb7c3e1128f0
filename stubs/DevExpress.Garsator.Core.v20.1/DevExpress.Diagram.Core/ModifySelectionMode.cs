// Stand-in for the diagram core's selection modification mode (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ModifySelectionMode {
        Default
    }
}
