// Stand-in for the control suite's tables removing confirmation event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class TablesRemovingConfirmationEventArgs : EventArgs {
        public object Confirmed { get; set; }
        public System.Collections.Generic.IEnumerable<string> TableNames { get; set; }
    }
}
