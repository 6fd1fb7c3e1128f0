// Stand-in for the control suite's query group operations event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryGroupOperationsEventArgs : EventArgs {
        public object AllowAddCondition { get; set; }
        public object AllowAddCustomExpression { get; set; }
        public object AllowAddGroup { get; set; }
    }
}
