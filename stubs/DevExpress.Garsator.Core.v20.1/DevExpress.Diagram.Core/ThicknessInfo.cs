// Stand-in for the diagram core's thickness description (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public struct ThicknessInfo {
        public ThicknessInfo(double uniformLength) { }
    }
}
