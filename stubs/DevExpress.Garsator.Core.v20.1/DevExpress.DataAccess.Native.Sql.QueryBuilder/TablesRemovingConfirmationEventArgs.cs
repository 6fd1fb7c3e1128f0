// Stand-in for the control suite's tables removing confirmation event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class TablesRemovingConfirmationEventArgs : EventArgs {
        public object Confirmed { get; set; }
        public object TableNames { get; set; }
    }
}
