// Stand-in for the control suite's federated query selection item data (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class SelectionItemData {
        public class List : List<SelectionItemData> {
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public bool JoinedTo { get; set; }
        public bool Parent { get; set; }
        public object Aggregated { get; set; }
        public object ForeignKey { get; set; }
        public object GroupedBy { get; set; }
        public object Id { get; set; }
        public object Name { get; set; }
        public object Position { get; set; }
        public object Selected { get; set; }
        public object Size { get; set; }
        public object SortedAsc { get; set; }
        public object SortedDesc { get; set; }
        public object Source { get; set; }
    }
}
