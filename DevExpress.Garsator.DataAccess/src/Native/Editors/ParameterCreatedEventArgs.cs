/*
 * Carries a newly created QueryParameter to handlers of a parameter-created event.
 */
using System;
using DevExpress.DataAccess.Sql;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    class ParameterCreatedEventArgs : EventArgs {
        readonly QueryParameter parameter;
        public ParameterCreatedEventArgs(QueryParameter parameter) {
            this.parameter = parameter;
        }
        public QueryParameter Parameter { get { return parameter; } }
    }
}
