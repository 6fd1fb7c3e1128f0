// Stand-in for the control suite's diagram custom item drag event args (absent framework).
using System;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomItemDragEventArgs : EventArgs {
        public System.Collections.Generic.IList<DevExpress.Diagram.Core.IDiagramItem> Items { get; set; }
        public bool Handled { get; set; }
        public System.Windows.DragDropEffects Result { get; set; }
    }
}
