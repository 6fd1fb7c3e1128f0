// Stand-in for the diagram core's vertical alignment kind (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public enum VerticalAlignmentKind {
        Top,
        Center,
        Bottom,
        Stretch
    }
}
