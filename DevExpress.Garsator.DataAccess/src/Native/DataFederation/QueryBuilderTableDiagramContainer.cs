/*
 * Gives the table diagram container a message box accessor built from the query builder that owns
 * its diagram, so messages raised from the diagram are shown through that builder's message box
 * service.
 */
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder.Design;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Editors;
using DevExpress.XtraEditors.DXErrorProvider;
namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
	public class QueryBuilderTableDiagramContainer : QueryBuilderTableDiagramContainerBase {
		protected override IMessageBoxAccessor GetMessageBoxAccessor() {
			// With skips the query builder lookup and yields null when GetDiagram returns null.
			var queryBuilder = GetDiagram().With(x => QueryBuilderControl.GetQueryBuilder(x));
			// Without a query builder no accessor is created and null is returned.
			return queryBuilder == null ? null : new MessageBoxAccessor(queryBuilder.DoWithMessageBoxService);
		}
	}
}
