/*
 * Supplies the data federation query builder's column view model, column diagram item and column
 * connector. Columns are built only through the factory, which rejects items whose Parent is -1
 * and returns a DevExpress POCO view model. The diagram item hands message box display and
 * relation creation to the QueryBuilderControl it is attached to.
 */
using System.Linq;
using DevExpress.Utils.Diagram;
using DevExpress.Diagram.Core;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Sql;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.Diagram;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.Mvvm.POCO;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using SelectionItemData = DevExpress.DataAccess.Native.DataFederation.QueryBuilder.SelectionItemData;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
	[DevExpress.Mvvm.DataAnnotations.POCOViewModel]
	public class QueryBuilderColumn : QueryBuilderColumnBase {
		
		public static QueryBuilderColumn Create(SelectionItemData columnItemData, string displayName) {
			Guard.ArgumentMatch(columnItemData, "columnItemData", x => x.Parent != -1);
			// ViewModelSource generates a POCO subclass at runtime, so the constructor stays
			// protected and callers must use Create.
			return ViewModelSource.Create(() => new QueryBuilderColumn(columnItemData, displayName));
		}
		protected QueryBuilderColumn(SelectionItemData columnItemData, string displayName) : base(columnItemData, displayName) {
		}
		
	}
	public class QueryBuilderColumnDiagramItem : QueryBuilderColumnDiagramItemBase {
		/// <summary>
		/// Resolved on every access from the control attached to this item, so it can be null when
		/// none is attached.
		/// </summary>
		QueryBuilderControl QueryBuilder { get { return QueryBuilderControl.GetQueryBuilder(this); } }
		protected override IMessageBoxAccessor GetMessageBoxAccessor() {		
			// MayBe.With yields null instead of an accessor when no QueryBuilderControl is found.
			return 
				DevExpress.Mvvm.Native.MayBe.With(QueryBuilder, x => 
					new MessageBoxAccessor(x.DoWithMessageBoxService));
		}
		protected override void AddRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn) {
			// QueryBuilder is dereferenced directly, so this relies on the item being hosted in a
			// QueryBuilderControl.
			QueryBuilder.AddRelation(parentTable, parentColumn, nestedTable, nestedColumn);
		}
	}
	public class QueryBuilderColumnsConnector : QueryBuilderColumnsConnectorBase {
		public QueryBuilderColumnsConnector(int from, int to) : base(from, to) {
		}
	}
}
