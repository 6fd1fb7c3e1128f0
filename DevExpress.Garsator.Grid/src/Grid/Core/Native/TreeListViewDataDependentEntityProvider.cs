/*
 * Lists the data dependencies of a tree-list view. With no data controller it returns nothing, not
 * even the base entries. Otherwise it appends total summaries, sort columns, the check-box-enabled
 * field (which needs a full-property update) and the expand-state field (which needs an items
 * update) to the base entries.
 */
using System.Linq;
using System.Collections.Generic;
using DevExpress.Garsator.Data;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Data.Helpers;
using DevExpress.Mvvm.Native;
namespace DevExpress.Garsator.Grid.Core.Native {
	class TreeListViewDataDependentEntityProvider : DataDependentEntityProviderBase {
		readonly TreeListView treeListView;
		public TreeListViewDataDependentEntityProvider(TreeListView view)
			: base(view) {
			treeListView = view;
		}
		public override IEnumerable<DataDependentEntityInfo> GetDataDependentEntityInfo() {
			TreeListDataController controller = treeListView.TreeListDataProvider?.Controller;
			if(controller == null) {
				return Enumerable.Empty<DataDependentEntityInfo>();
			}
			return base.GetDataDependentEntityInfo()
				.Concat(GetSummaryDataDependentEntityInfo(controller.TotalSummary, summaryItem => new DataDependentEntity().AddTotalSummary(summaryItem)))
				.Concat(GetSortingDataDependentEntityInfo(controller.SortInfo.ToArray()))
				.Concat(new DataDependentEntityInfo(treeListView.IsCheckBoxEnabledFieldName.Yield(), new DataDependentEntity().Update(includeAllProperties: true)).Yield())
				.Concat(new DataDependentEntityInfo(treeListView.ExpandStateFieldName.Yield(), new DataDependentEntity().Update(includeItems: true)).Yield());
		}
	}
}
