// Stand-in for the diagram core's canvas size mode (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Diagram.Core {
    public enum CanvasSizeMode {
        None,
        AutoSize,
        Fill
    }
}
