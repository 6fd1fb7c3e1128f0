// Stand-in for the diagram's scaling canvas (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class ScaleCanvas : System.Windows.Controls.Canvas {
    }
}
