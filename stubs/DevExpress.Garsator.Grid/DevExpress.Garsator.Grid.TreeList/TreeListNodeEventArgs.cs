// Stand-in for the control suite's tree list node event data (absent framework).
using System;
namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeEventArgs : EventArgs {
        public TreeListNode Node { get; }
        public object Row { get; set; }
    }
}
