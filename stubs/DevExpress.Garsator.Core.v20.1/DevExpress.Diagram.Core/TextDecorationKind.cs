// Stand-in for the diagram core's text decoration kind (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    [Flags]
    public enum TextDecorationKind {
        None = 0,
        Baseline = 1,
        OverLine = 2,
        Strikethrough = 4,
        Underline = 8
    }
}
