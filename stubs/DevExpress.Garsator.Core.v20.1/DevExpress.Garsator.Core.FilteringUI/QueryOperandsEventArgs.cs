// Stand-in for the control suite's query operands event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryOperandsEventArgs : EventArgs {
        public object AllowParameterOperand { get; set; }
        public object AllowPropertyOperand { get; set; }
        public object AllowValueOperand { get; set; }
    }
}
