// Stand-in for the diagram core's expand subordinates button mode (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum ExpandSubordinatesButtonMode {
        OnlyForCollapsed
    }
}
