// Stand-in for the control suite's federated query item type enumeration (absent framework).
using System;

namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    [Flags]
    public enum QueryItemType {
        Table,
        Aggregation,
    }
}
