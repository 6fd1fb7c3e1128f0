// Stand-in for the control suite's grid cell validation event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class GridCellValidationEventArgs : EventArgs {
        public bool Value { get; set; }
        public object Column { get; set; }
        public object ErrorContent { get; set; }
        public object ErrorType { get; set; }
        public object IsValid { get; set; }
        public object Row { get; set; }
    }
}
