// Stand-in for the control suite's grid cell validation event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class GridCellValidationEventArgs : EventArgs {
        public object Value { get; set; }
        public GridColumn Column { get; set; }
        public object ErrorContent { get; set; }
        public object ErrorType { get; set; }
        public bool IsValid { get; set; }
        public object Row { get; set; }
    }
}
