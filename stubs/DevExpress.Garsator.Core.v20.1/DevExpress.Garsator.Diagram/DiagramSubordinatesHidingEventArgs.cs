// Stand-in for the diagram's subordinates hiding event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramSubordinatesHidingEventArgs : EventArgs, IDiagramSubordinatesHidingEventArgs {
    }
}
