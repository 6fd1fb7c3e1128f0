// Stand-in for the control suite's diagram custom item drag event args (absent framework).
using System;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomItemDragEventArgs : EventArgs {
        public bool Items { get; set; }
        public object Handled { get; set; }
        public object Result { get; set; }
    }
}
