// Stand-in for the diagram core's font stretch kind (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public enum FontStretchKind {
        Normal,
        Condensed,
        Expanded,
        ExtraCondensed,
        ExtraExpanded,
        Medium,
        SemiCondensed,
        SemiExpanded,
        UltraCondensed,
        UltraExpanded
    }
}
