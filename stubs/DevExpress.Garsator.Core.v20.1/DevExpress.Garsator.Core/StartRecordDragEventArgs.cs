// Stand-in for the control suite's start record drag event args (absent framework).
using System;

namespace DevExpress.Garsator.Core {
    public class StartRecordDragEventArgs : EventArgs {
        public object Data { get; set; }
        public object Handled { get; set; }
    }
}
