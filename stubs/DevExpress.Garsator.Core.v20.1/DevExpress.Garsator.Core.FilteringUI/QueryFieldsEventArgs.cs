// Stand-in for the control suite's query fields event args (absent framework).
using System;

namespace DevExpress.Garsator.Core.FilteringUI {
    public class QueryFieldsEventArgs : EventArgs {
        public System.Collections.Generic.IList<DevExpress.Mvvm.Native.FieldItem> Fields { get; set; }
    }
}
