// Stand-in for the control suite's complete record drag drop event args (absent framework).
using System;

namespace DevExpress.Garsator.Core {
    public class CompleteRecordDragDropEventArgs : EventArgs {
        public bool Handled { get; set; }
    }
}
