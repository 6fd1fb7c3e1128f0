// Stand-in for the control suite's diagram custom item give feedback event args (absent framework).
using System;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomItemGiveFeedbackEventArgs : EventArgs {
        public System.Windows.DragDropEffects Effects { get; set; }
        public System.Collections.Generic.IList<DevExpress.Diagram.Core.IDiagramItem> Items { get; set; }
        public DragDropCursor Cursor { get; set; }
    }
}
