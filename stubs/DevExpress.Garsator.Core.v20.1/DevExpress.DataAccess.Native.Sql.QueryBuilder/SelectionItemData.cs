// Stand-in for the control suite's query builder selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemData : SelectionItemDataBase {
        public enum FKState {
            None,
        }
        public class List : System.ComponentModel.BindingList<SelectionItemData> {
            public SelectionItemData FindNode(string tableName, string columnName) { return default; }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public bool Aggregated { get; set; }
        public DevExpress.DataAccess.Native.Sql.QueryBuilder.SelectionItemData.FKState ForeignKey { get; set; }
        public bool GroupedBy { get; set; }
        public System.ComponentModel.BindingList<DevExpress.DataAccess.Sql.Join> JoinedTo { get; set; }
        public DevExpress.Utils.PointFloat Position { get; set; }
        public System.Drawing.SizeF Size { get; set; }
        public bool SortedAsc { get; set; }
        public bool SortedDesc { get; set; }
    }
}
