/*
 * Finds the next or previous item in navigation order through the accordion tree for single-item
 * selection. FindNextItem climbs from the current item to the root. At each level it takes the
 * siblings from that node onward, in reverse order when moving backward. It keeps siblings for
 * which GetIsFiltered is true and expands each through Flatten into its reachable descendants, and
 * the first result found wins. Flatten decides which children can be entered and whether a node
 * itself counts as a candidate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Accordion.Native;

namespace DevExpress.Garsator.Accordion.Utils {
	internal static class AccordionSingleItemSelectionHelper {
		/// <summary>
		/// Compares the first ancestor of each item, excluding the items themselves. The result is
		/// false when the new item has no ancestors, so two root items never count as sharing one.
		/// </summary>
		public static bool IsRootContainsNewItem(AccordionDataController dataController, object currentItem, object newItem) {
			var newParent = dataController.GetAncestors(newItem, false).FirstOrDefault();
			var parent = dataController.GetAncestors(currentItem, false).FirstOrDefault();
			return newParent != null && newParent == parent;
		}
		public static object FindNextItem(AccordionDataController dataController, object currentItem, bool reverse, bool includeRootItems) {
			var ancestors = dataController.GetAncestors(currentItem, true).Reverse();
			Func<object, IEnumerable<object>> getChildren = reverse ? (Func<object, IEnumerable<object>>)(x => dataController.GetChildren(x).Reverse()) : x => dataController.GetChildren(x);
			var rootChildren = reverse ? dataController.RootItems.Reverse() : dataController.RootItems;
			var siblings = ancestors.Skip(1).Select(x => getChildren(x)).Concat(new[] { rootChildren });
			Func<object, IEnumerable<object>> flatten = item => Flatten(dataController, item, currentItem, ancestors, reverse, includeRootItems);
			// Zip pairs each node with its own sibling list: the current item with its parent's
			// children, and so on up to the root item with RootItems. SkipWhile keeps the node
			// itself, so its subtree is searched before later siblings.
			var result = ancestors.Zip(siblings, (item, s) => s.SkipWhile(x => x != item)).SelectMany(x => x)
								  .Where(x => dataController.GetIsFiltered(x)).SelectMany(flatten);
			return result.FirstOrDefault();
		}
		static IEnumerable<object> Flatten(AccordionDataController dataController, object item, object currentItem, IEnumerable<object> ancestors, bool reverse, bool includeRootItems) {
			// A node counts as a candidate only if it is not the current item and is not a root
			// item when roots are excluded. When moving forward it must also not be an ancestor
			// already being climbed out of.
			var removeAncestors = (item != currentItem) && (includeRootItems || dataController.GetItemLevel(item) != 0) && (reverse || !ancestors.Contains(item));
			// Children are entered only when the node is expanded, or when it is a root item and
			// roots are not selectable. They are never entered for an ancestor or, when moving
			// backward, for the current item.
			Func<object, bool> canIterateChildren = x => !ancestors.Skip(1).Contains(x) && !(x == currentItem && reverse) &&
							((!includeRootItems && dataController.GetItemLevel(x) == 0) || dataController.GetIsExpanded(x));
			var result = new object[] { item }.Flatten(x => !canIterateChildren(x) ? new object[0] : dataController.GetChildren(x)).Skip(1).Where(x => dataController.GetIsFiltered(x));
			var ancestorsItem = removeAncestors ? new object[] { item } : Enumerable.Empty<object>();
			// Moving backward lists the deepest last descendant first and the node itself after
			// its subtree.
			return reverse ? result.Reverse().Concat(ancestorsItem) : ancestorsItem.Concat(result);
		}
	}
}
