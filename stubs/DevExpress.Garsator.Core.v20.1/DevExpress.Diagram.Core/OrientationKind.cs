// Stand-in for the diagram core's orientation kind (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public enum OrientationKind {
        Horizontal,
        Vertical
    }
}
