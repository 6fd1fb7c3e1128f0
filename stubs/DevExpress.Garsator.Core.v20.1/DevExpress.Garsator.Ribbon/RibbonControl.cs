// Stand-in for the control suite's ribbon control (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Ribbon {
    public class RibbonControl : System.Windows.Controls.Control {
    }
}
