// Stand-in for the printing core's pan and zoom state (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Printing.Core {
    public class PanZoomState {
        public PanZoomMouseAction MouseAction { get; set; }
    }
}
