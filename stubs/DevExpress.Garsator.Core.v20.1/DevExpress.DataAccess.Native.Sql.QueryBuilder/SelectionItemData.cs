// Stand-in for the control suite's query builder selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemData : SelectionItemDataBase {
        public enum FKState {
            None,
        }
        public class List : List<SelectionItemData> {
        }
        public event System.EventHandler PropertyChanged;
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
