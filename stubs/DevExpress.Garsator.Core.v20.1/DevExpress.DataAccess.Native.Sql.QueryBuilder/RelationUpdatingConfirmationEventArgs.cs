// Stand-in for the control suite's relation updating confirmation event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class RelationUpdatingConfirmationEventArgs : EventArgs {
        public bool Confirmed { get; set; }
        public string NestedTableName { get; set; }
        public string ParentTableName { get; set; }
    }
}
