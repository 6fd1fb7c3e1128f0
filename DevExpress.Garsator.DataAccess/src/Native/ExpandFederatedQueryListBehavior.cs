/*
 * Restricts automatic expansion in a federated query tree to nodes that have at least one child
 * query which is not an aggregation, in addition to the depth rule inherited from
 * ExpandTreeListNodeBehavior.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Data.TreeList;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;
namespace DevExpress.Garsator.DataAccess.Native {
    public class ExpandFederatedQueryListBehavior : ExpandTreeListNodeBehavior {
        protected override bool CanExpand(TreeListNode node) {
            // Children are found by matching ParentId against the node's Id across the whole items
            // source, which this cast requires to hold only MultiQueryItemEx items.
            var queries = AssociatedObject.DataControl.ItemsSource.Cast<MultiQueryItemEx>().ToList();
            var data = node.Content as MultiQueryItemEx;
            if(data == null) return false;
            return queries.Any(x => x.ItemType != DevExpress.DataAccess.Native.DataFederation.QueryBuilder.QueryItemType.Aggregation &&
                x.ParentId == data.Id) && base.CanExpand(node);
        }
    }
}
