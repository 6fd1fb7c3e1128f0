// Stand-in for the control suite's cell value changed event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class CellValueChangedEventArgs : EventArgs {
        public GridColumn Column { get; set; }
        public object OldValue { get; set; }
        public object Row { get; set; }
        public object Value { get; set; }
    }
}
