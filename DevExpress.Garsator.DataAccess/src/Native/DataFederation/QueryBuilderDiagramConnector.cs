/*
 * Links a column on one table to a column on another in the query builder diagram, and sends
 * relation edits to the query builder control that owns the diagram. The table and column names
 * are read from the data contexts of the connector's begin and end items.
 */
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Diagram;
using System.Windows;
using DevExpress.Garsator;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class QueryBuilderDiagramConnector : QueryBuilderDiagramConnectorBase {
        protected override void EditRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn) {
            QueryBuilderControl queryBuilder = GetDiagram().With(x => QueryBuilderControl.GetQueryBuilder(x));
            // The begin item is the parent column, and its controller's parent item carries the
            // parent table; the end item gives the nested column and table the same way.
            QueryBuilderColumn parentColumnItem = (QueryBuilderColumn)BeginItem.DataContext;
            QueryBuilderTable parentTableItem = (QueryBuilderTable)BeginItem.Controller.ParentItem.DataContext;
            QueryBuilderColumn nestedColumnItem = (QueryBuilderColumn)EndItem.DataContext;
            QueryBuilderTable nestedTableItem = (QueryBuilderTable)EndItem.Controller.ParentItem.DataContext;
            queryBuilder.EditRelation(parentTableItem.Name, parentColumnItem.Name, nestedTableItem.Name, nestedColumnItem.Name);
        }
    }
}
