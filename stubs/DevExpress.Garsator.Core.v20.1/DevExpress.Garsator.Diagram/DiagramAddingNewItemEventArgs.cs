// Stand-in for the diagram's adding new item event arguments (absent framework).
using System;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramAddingNewItemEventArgs : EventArgs, IDiagramAddingNewItemEventArgs {
    }
}
