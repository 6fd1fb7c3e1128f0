// Stand-in for the control suite's tree list node allow event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeAllowEventArgs : TreeListNodeEventArgs {
        public object Allow { get; set; }
    }
}
