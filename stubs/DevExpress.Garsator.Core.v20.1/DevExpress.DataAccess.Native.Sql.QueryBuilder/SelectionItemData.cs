// Stand-in for the control suite's query builder selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemData {
        public enum FKState {
            None,
        }
        public class List : List<SelectionItemData> {
        }
    }
}
