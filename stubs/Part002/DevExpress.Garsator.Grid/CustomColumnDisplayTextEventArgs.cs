// Stand-in for the control suite's custom column display text event args (absent framework).
using System;

namespace DevExpress.Garsator.Grid {
    public class CustomColumnDisplayTextEventArgs : EventArgs {
        public bool Column { get; set; }
        public object DisplayText { get; set; }
        public object Row { get; set; }
    }
}
