// Stand-in for the control suite's drag record over event args (absent framework).
using System;

namespace DevExpress.Garsator.Core {
    public class DragRecordOverEventArgs : EventArgs {
        public object Effects { get; set; }
        public object Handled { get; set; }
    }
}
