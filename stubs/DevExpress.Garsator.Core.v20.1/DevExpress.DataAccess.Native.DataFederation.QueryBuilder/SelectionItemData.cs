// Stand-in for the control suite's federated query selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class SelectionItemData : DevExpress.DataAccess.Native.Sql.QueryBuilder.SelectionItemDataBase {
        public class List : System.ComponentModel.BindingList<SelectionItemData> {
            /// <summary>
            /// This always gives null here, even for a column that is in the list, where the
            /// library returns the matching item.
            /// </summary>
            public SelectionItemData FindColumnItem(string tableName, string columnName) { return default; }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public System.ComponentModel.BindingList<DevExpress.DataAccess.Sql.Join> JoinedTo { get; set; }
        public object Aggregated { get; set; }
        public object ForeignKey { get; set; }
        public object GroupedBy { get; set; }
        public DevExpress.Utils.PointFloat Position { get; set; }
        public System.Drawing.SizeF Size { get; set; }
        public object SortedAsc { get; set; }
        public object SortedDesc { get; set; }
        public DevExpress.DataAccess.DataFederation.Source Source { get; set; }
    }
}
