// Stand-in for the control suite's federated query selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class SelectionItemData {
        public class List : List<SelectionItemData> {
        }
    }
}
