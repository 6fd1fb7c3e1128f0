// Stand-in for the control suite's tree list node changed event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeChangedEventArgs : EventArgs {
        public bool ChangeType { get; set; }
        public DevExpress.Garsator.Grid.TreeListNode Node { get; set; }
    }
}
