// Stand-in for the diagram's item content changed event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemContentChangedEventArgs : EventArgs {
    }
}
