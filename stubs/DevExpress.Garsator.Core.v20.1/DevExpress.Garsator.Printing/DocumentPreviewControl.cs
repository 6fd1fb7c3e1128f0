// Stand-in for a type of the control suite's printing namespace, which the part imports without naming any of its types (absent framework).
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
