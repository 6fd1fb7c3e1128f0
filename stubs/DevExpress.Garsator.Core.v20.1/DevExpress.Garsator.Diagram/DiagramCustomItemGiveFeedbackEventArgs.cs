// Stand-in for the control suite's diagram custom item give feedback event args (absent framework).
using System;

namespace DevExpress.Garsator.Diagram {
    public class DiagramCustomItemGiveFeedbackEventArgs : EventArgs {
        public bool Effects { get; set; }
        public bool Items { get; set; }
        public object Cursor { get; set; }
    }
}
