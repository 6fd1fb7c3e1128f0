// Stand-in for the control suite's query group operations event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryGroupOperationsEventArgs : EventArgs {
        public bool AllowAddCondition { get; set; }
        public bool AllowAddCustomExpression { get; set; }
        public bool AllowAddGroup { get; set; }
    }
}
