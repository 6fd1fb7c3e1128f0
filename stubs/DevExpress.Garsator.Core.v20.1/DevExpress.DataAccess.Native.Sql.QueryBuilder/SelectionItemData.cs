// Stand-in for the control suite's query builder selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemData {
        public enum FKState {
            None,
        }
        public class List : List<SelectionItemData> {
        }
        public event System.EventHandler PropertyChanged;
        public bool Parent { get; set; }
        public object Aggregated { get; set; }
        public object ForeignKey { get; set; }
        public object GroupedBy { get; set; }
        public object Id { get; set; }
        public object JoinedTo { get; set; }
        public object Name { get; set; }
        public object Position { get; set; }
        public object Selected { get; set; }
        public object Size { get; set; }
        public object SortedAsc { get; set; }
        public object SortedDesc { get; set; }
    }
}
