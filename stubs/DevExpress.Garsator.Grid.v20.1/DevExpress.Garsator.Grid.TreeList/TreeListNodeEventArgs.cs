// Stand-in for the control suite's tree list node event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeEventArgs : EventArgs {
        public object Row { get; set; }
    }
}
