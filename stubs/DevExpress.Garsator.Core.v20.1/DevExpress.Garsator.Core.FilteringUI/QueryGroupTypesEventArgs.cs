// Stand-in for the control suite's query group types event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryGroupTypesEventArgs : EventArgs {
        public object AllowAnd { get; set; }
        public object AllowNotAnd { get; set; }
        public object AllowNotOr { get; set; }
        public object AllowOr { get; set; }
    }
}
