// Stand-in for the diagram core's solid color brush description (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Diagram.Core {
    public class SolidColorBrushInfo : BrushInfo {
        public SolidColorBrushInfo(System.Drawing.Color color) { }
    }
}
