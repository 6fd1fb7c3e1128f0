// Stand-in for the control suite's circular relation warning event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class CircularRelationWarningEventArgs : EventArgs {
        public string NestedColumnName { get; set; }
        public string NestedTableName { get; set; }
        public string ParentColumnName { get; set; }
        public string ParentTableName { get; set; }
    }
}
