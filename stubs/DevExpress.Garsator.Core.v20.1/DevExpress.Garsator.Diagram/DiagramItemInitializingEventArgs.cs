// Stand-in for the diagram's item initializing event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator.Diagram {
    public class DiagramItemInitializingEventArgs : EventArgs {
    }
}
