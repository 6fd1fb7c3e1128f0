// Stand-in for the control suite's document preview control (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Printing {
    public class DocumentPreviewControl : System.Windows.Controls.Control {
    }
}
