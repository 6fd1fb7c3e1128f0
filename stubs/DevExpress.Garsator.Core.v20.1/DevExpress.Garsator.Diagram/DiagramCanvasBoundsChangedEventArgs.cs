// Stand-in for the diagram control's canvas bounds changed event arguments (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCanvasBoundsChangedEventArgs : EventArgs {
    }
}
