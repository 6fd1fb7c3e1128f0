// Stand-in for the control suite's custom column display text event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class CustomColumnDisplayTextEventArgs : EventArgs {
        public GridColumn Column { get; set; }
        public string DisplayText { get; set; }
        public object Row { get; set; }
    }
}
