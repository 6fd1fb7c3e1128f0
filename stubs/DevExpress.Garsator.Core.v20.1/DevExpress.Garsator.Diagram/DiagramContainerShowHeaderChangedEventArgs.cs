// Stand-in for the diagram's container show header changed event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramContainerShowHeaderChangedEventArgs : EventArgs, IDiagramContainerShowHeaderChangedEventArgs {
    }
}
