// Stand-in for the diagram's document loaded event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramDocumentLoadedEventArgs : EventArgs, IDiagramDocumentLoadedEventArgs {
    }
}
