// Stand-in for the diagram's bar item tool behavior (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram.Native {
    public class BarItemToolBehavior : DevExpress.Mvvm.UI.Interactivity.Behavior<DevExpress.Garsator.Bars.BarItem> {
        public DiagramTool Tool { get; set; }
    }
}
