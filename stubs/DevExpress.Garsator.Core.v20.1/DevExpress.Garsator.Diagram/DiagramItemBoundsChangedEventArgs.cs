// Stand-in for the diagram's item bounds changed event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemBoundsChangedEventArgs : EventArgs {
        public System.Windows.Point NewPosition { get; set; }
        public System.Windows.Size NewSize { get; set; }
    }
}
