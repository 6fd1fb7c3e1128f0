/*
 * Expands the branch leading to an item and collapses other expanded branches that split away from
 * it. The expand-state events are raised only after all state changes are done. Each SetIsExpanded
 * call here passes false as its last argument, and the changes it returns are collected and raised
 * at the end.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Garsator.Accordion.Native;
namespace DevExpress.Garsator.Accordion.Utils {
	internal static class AccordionExpandHelper {
		public static void ExpandSingleBranch(AccordionDataController dataController, object item) {
			var itemBranch = dataController.GetAncestors(item, true).ToArray();
			var collapsed = dataController.SetIsExpanded(itemBranch.Select(x => Tuple.Create(x, true)), false);
			var expanded = new List<Tuple<object, bool>>();
			var itemExpandedBranches = dataController.ExpandedItems.Except(itemBranch).ToArray();
			foreach(var expandedBranch in GetExpandedBranches(dataController, itemExpandedBranches)) {
				// Only branches that lack part of the item's path lose a node; a branch already
				// containing the whole path is left expanded.
				if(itemBranch.Except(expandedBranch).Any()) {
					// Collapses the first node of the other branch that is not on the item's path.
					// That single node hides everything below it.
					var toCollapse = expandedBranch.Except(itemBranch).FirstOrDefault();
					if(toCollapse != null) {
						var updated = dataController.SetIsExpanded(new Tuple<object, bool>[] { Tuple.Create(toCollapse, false) }, false);
						expanded.AddRange(updated);
					}
				}
			}
			foreach(var item1 in collapsed.Concat(expanded)) {
				dataController.RaiseItemExpandStateChanged(item1.Item1, item1.Item2);
			}
		}
		static List<object[]> GetExpandedBranches(AccordionDataController dataController, object[] expandedItems) {
			var result = new List<object[]>();
			// Sorted deepest first, so each deepest expanded item claims its branch before its
			// ancestors are visited. For example, if A and its child B are both expanded, B is
			// processed first, giving [A,B], and A is then removed from the set and skipped.
			Array.Sort(expandedItems, (object a, object b) => {
				return dataController.GetItemLevel(b) - dataController.GetItemLevel(a);
			});
			var hashSet = new HashSet<object>(expandedItems);
			foreach(var expanded in expandedItems) {				
				if(!hashSet.Contains(expanded))
					continue;
				var branch = dataController.GetAncestors(expanded, true).ToArray();
				// Walks up from the deepest node while nodes are expanded. The branch is kept only
				// if the whole chain up to the root is expanded.
				var expandedBranch = branch.Reverse().TakeWhile(x => dataController.GetIsExpanded(x)).ToArray();
				if(branch.Length == expandedBranch.Length)
					result.Add(branch);
				foreach(var item in expandedBranch) {
					hashSet.Remove(item);
				}
			}
			return result;
		}
	}
}
