// Stand-in for the control suite's diagram custom item drag result event args (absent framework).
using System;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomItemDragResultEventArgs : EventArgs {
        public bool Canceled { get; set; }
        public System.Collections.Generic.IList<DevExpress.Diagram.Core.IDiagramItem> Items { get; set; }
        public System.Windows.DragDropEffects Result { get; set; }
    }
}
