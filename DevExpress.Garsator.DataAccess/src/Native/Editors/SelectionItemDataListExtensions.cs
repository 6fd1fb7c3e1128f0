/*
 * Finds a selection item by Id in either of two query builder selection lists, which have the same
 * shape but are distinct types.
 */
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Mvvm.Native;
using System.Linq;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    static class SelectionItemDataListExtensions {
        /// <summary>
        /// Returns null for a null list or when nothing matches; SingleOrDefault throws if two
        /// items share the Id. The second overload behaves the same way.
        /// </summary>
        public static DevExpress.DataAccess.Native.Sql.QueryBuilder.SelectionItemData FindNode(this DevExpress.DataAccess.Native.Sql.QueryBuilder.SelectionItemData.List list, int id) {
            return list.With(l => l.SingleOrDefault(x => x.Id == id));
        }
        public static DevExpress.DataAccess.Native.DataFederation.QueryBuilder.SelectionItemData FindNode(this DevExpress.DataAccess.Native.DataFederation.QueryBuilder.SelectionItemData.List list, int id) {
            return list.With(l => l.SingleOrDefault(x => x.Id == id));
        }
    }
}
