// Stand-in for the control suite's request join editor event args (absent framework).
using System;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class RequestJoinEditorEventArgs : EventArgs {
        public object JoinEditor { get; set; }
    }
}
