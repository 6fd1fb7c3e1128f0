// Stand-in for the control suite's editor event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class EditorEventArgs : EventArgs {
        public GridColumn Column { get; set; }
        public object Editor { get; set; }
    }
}
