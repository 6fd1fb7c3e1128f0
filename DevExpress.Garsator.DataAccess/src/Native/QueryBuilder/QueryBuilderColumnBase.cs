/*
 * View model over a SelectionItemDataBase column entry. Id, Parent, Name and Selected read
 * straight through to the wrapped item, and setting Selected writes back to it. DisplayName and
 * IsMissing are copied once at construction and do not follow later changes to the item.
 */
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Mvvm.DataAnnotations;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder
{
    [POCOViewModel]
    public class QueryBuilderColumnBase {
        internal readonly SelectionItemDataBase ColumnItemData;
        protected QueryBuilderColumnBase(SelectionItemDataBase columnItemData, string displayName) {
            this.ColumnItemData = columnItemData;
            DisplayName = displayName;
            IsMissing = columnItemData.IsMissing;
        }
        public bool IsMissing { get; private set; }
        public int Id { get { return ColumnItemData.Id; } }
        public int Parent { get { return ColumnItemData.Parent; } }
        public string Name { get { return ColumnItemData.Name; } }
        public string DisplayName { get; private set; }
        /// <summary>
        /// Virtual so the subclass generated for POCOViewModel can raise change notification when
        /// the value is set.
        /// </summary>
        public virtual bool? Selected { get { return ColumnItemData.Selected; } set { ColumnItemData.Selected = value; } }
    }
}
