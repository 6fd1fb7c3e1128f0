// Stand-in for the diagram's query connection points internal event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramQueryConnectionPointsInternalEventArgs : EventArgs, IDiagramQueryConnectionPointsInternalEventArgs {
    }
}
