// Stand-in for the diagram's custom get collapse button state event arguments (absent framework).
using System;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomGetCollapseButtonStateEventArgs : EventArgs, IDiagramCustomGetCollapseButtonStateEventArgs {
    }
}
