// Stand-in for the diagram's custom load image event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomLoadImageEventArgs : EventArgs, IDiagramCustomLoadImageEventArgs {
    }
}
