// Stand-in for the control suite's query operands event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryOperandsEventArgs : EventArgs {
        public bool AllowParameterOperand { get; set; }
        public bool AllowPropertyOperand { get; set; }
        public bool AllowValueOperand { get; set; }
    }
}
