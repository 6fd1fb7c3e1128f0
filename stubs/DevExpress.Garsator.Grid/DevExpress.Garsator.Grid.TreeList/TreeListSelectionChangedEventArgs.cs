// Stand-in for the control suite's tree list selection changed event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListSelectionChangedEventArgs : EventArgs {
    }
}
