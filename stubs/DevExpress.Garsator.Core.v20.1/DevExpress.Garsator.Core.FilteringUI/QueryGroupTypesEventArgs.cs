// Stand-in for the control suite's query group types event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryGroupTypesEventArgs : EventArgs {
        public bool AllowAnd { get; set; }
        public bool AllowNotAnd { get; set; }
        public bool AllowNotOr { get; set; }
        public bool AllowOr { get; set; }
    }
}
