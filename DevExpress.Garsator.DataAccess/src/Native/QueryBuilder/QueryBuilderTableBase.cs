/*
 * View model over a SelectionItemDataBase table entry that holds its column view models in an
 * observable collection, which starts empty. Id, Name and Selected pass through to the wrapped
 * item, so a rename on the item shows in Name and in DisplayName unless a subclass overrides it.
 * IsMissing is copied once at construction.
 */
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Mvvm.DataAnnotations;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder
{
    [POCOViewModel]
    public class QueryBuilderTableBase {
        internal readonly SelectionItemDataBase TableItemData;
        protected QueryBuilderTableBase(SelectionItemDataBase tableItemData) {
            TableItemData = tableItemData;
            Columns = new ObservableCollection<QueryBuilderColumnBase>();
            IsMissing = tableItemData.IsMissing;
        }
        public int Id { get { return TableItemData.Id; } }
        public string Name { get { return TableItemData.Name; } }
        public virtual string DisplayName { get { return Name; } }
        public bool IsMissing { get; private set; }
        /// <summary>
        /// Virtual so the subclass generated for POCOViewModel can raise change notification when
        /// the value is set.
        /// </summary>
        public virtual bool? Selected { get { return TableItemData.Selected; } set { TableItemData.Selected = value; } }
        public ObservableCollection<QueryBuilderColumnBase> Columns { get; }
    }
}
