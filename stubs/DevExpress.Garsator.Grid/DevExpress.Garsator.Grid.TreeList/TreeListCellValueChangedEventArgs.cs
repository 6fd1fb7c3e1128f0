// Stand-in for the control suite's tree list cell value change event data (absent framework).
using System;
namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListCellValueChangedEventArgs : EventArgs {
        public TreeListNode Node { get; }
    }
}
