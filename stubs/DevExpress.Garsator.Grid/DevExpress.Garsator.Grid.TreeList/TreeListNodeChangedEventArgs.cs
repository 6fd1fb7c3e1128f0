// Stand-in for the control suite's tree list node changed event arguments (absent framework).
using System;
using DevExpress.Garsator.Grid;
using DevExpress.Data.TreeList;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeChangedEventArgs : EventArgs {
        public TreeListNode Node { get; set; }
        public NodeChangeType ChangeType { get; set; }
    }
}
