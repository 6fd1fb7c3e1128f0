// Stand-in for the control suite's start record drag event args (absent framework).
using System;

namespace DevExpress.Garsator.Core {
    public class StartRecordDragEventArgs : EventArgs {
        public System.Windows.IDataObject Data { get; set; }
        public bool Handled { get; set; }
    }
}
