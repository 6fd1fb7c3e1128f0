/*
 * Wraps a table's SelectionItemData as a POCO view model whose display name can be replaced
 * through an optional provider.
 */
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    [POCOViewModel]
    public class QueryBuilderTable : QueryBuilderTableBase
    {
        readonly IDisplayNameProvider displayNameProvider;
        /// <summary>
        /// Instances come from ViewModelSource.Create, which builds the generated POCO subclass;
        /// the constructor is protected, so outside code goes through this method.
        /// </summary>
        public static QueryBuilderTable Create(SelectionItemData tableItemData, IDisplayNameProvider displayNameProvider)
        {
            return ViewModelSource.Create(() => new QueryBuilderTable(tableItemData, displayNameProvider));
        }
        protected QueryBuilderTable(SelectionItemData tableItemData, IDisplayNameProvider displayNameProvider) : base(tableItemData)
        {
            this.displayNameProvider = displayNameProvider;
        }
        internal SelectionItemData TableItemData
        {
            get { return (SelectionItemData)base.TableItemData; }
        }
        public override string DisplayName
        {
            get
            {
                // Passes Name as a one-element array; with no provider or a null answer it falls
                // back to Name, so a table named Orders shows Orders.
                return displayNameProvider?.GetFieldDisplayName(new[] { Name }) ?? Name;
            }
        }
    }
}
