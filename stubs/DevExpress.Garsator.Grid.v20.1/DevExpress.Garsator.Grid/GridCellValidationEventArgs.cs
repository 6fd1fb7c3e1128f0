// Stand-in for the control suite's grid cell validation event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class GridCellValidationEventArgs : EventArgs {
    }
}
