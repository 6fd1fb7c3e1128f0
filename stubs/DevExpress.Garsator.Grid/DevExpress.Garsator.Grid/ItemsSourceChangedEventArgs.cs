// Stand-in for the control suite's items source changed event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class ItemsSourceChangedEventArgs : EventArgs {
    }
}
