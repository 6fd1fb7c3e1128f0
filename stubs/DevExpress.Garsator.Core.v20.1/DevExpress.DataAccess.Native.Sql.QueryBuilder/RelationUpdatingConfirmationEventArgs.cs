// Stand-in for the control suite's relation updating confirmation event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class RelationUpdatingConfirmationEventArgs : EventArgs {
        public object Confirmed { get; set; }
        public object NestedTableName { get; set; }
        public object ParentTableName { get; set; }
    }
}
