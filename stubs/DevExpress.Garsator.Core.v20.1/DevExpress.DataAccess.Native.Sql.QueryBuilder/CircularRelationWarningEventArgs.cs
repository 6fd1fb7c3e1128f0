// Stand-in for the control suite's circular relation warning event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class CircularRelationWarningEventArgs : EventArgs {
    }
}
