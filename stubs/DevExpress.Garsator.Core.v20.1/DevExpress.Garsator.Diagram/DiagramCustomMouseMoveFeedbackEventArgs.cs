// Stand-in for the diagram's custom mouse move feedback event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomMouseMoveFeedbackEventArgs : EventArgs, IDiagramCustomMouseMoveFeedbackEventArgs {
    }
}
