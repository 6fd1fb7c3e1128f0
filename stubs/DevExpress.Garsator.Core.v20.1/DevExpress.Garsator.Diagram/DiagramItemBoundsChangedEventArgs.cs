// Stand-in for the diagram's item bounds changed event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemBoundsChangedEventArgs : EventArgs {
        public object NewPosition { get; set; }
        public object NewSize { get; set; }
    }
}
