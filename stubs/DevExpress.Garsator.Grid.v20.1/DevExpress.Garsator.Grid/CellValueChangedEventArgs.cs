// Stand-in for the control suite's cell value changed event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class CellValueChangedEventArgs : EventArgs {
    }
}
