/*
 * Resolves and caches the children of data items when the accordion sets ChildrenSelector or
 * ChildrenPath, with the selector taking precedence. AccordionItem instances, and any item when
 * neither is set, return false. The per-item cache dictionary is also handed to each caller.
 */
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Garsator.Accordion.Utils {
	internal class CustomChildrenHelper {
		readonly Dictionary<object, IEnumerable> itemToChildrenCache;
		string cachedChildrenPath;
		readonly AccordionControl accordion;

		public CustomChildrenHelper(AccordionControl accordion) {
			this.accordion = accordion;
			itemToChildrenCache = new Dictionary<object, IEnumerable>();
		}

		public bool TryGetCustomChildren(object item, out IEnumerable children, out string childrenPath, out Dictionary<object, IEnumerable> itemToChildrenCache) {
			childrenPath = null;
			itemToChildrenCache = this.itemToChildrenCache;

			// The selector or path is read on each call, but children already cached for an item
			// are reused even if these settings change.
			if (!(item is AccordionItem) && (accordion.ChildrenSelector != null || accordion.ChildrenPath != null)) {
				var cachedChildren = GetCachedChildren(item);
				if (cachedChildren != null) {
					children = cachedChildren;
					// A cache hit reports the last path recorded for any item, which stays null if
					// only the selector was ever used.
					childrenPath = cachedChildrenPath;
					return true;
				}
				if (accordion.ChildrenSelector != null) {
					children = accordion.ChildrenSelector.SelectChildren(item);
				}
				else {
					cachedChildrenPath = accordion.ChildrenPath;
					childrenPath = cachedChildrenPath;
					children = AccordionHelper.GetPropertyValue(item, cachedChildrenPath) as IEnumerable;
				}
				// A null result is cached too, but GetCachedChildren cannot tell it from a miss,
				// so it is computed again next time.
				itemToChildrenCache[item] = children;
				return true;
			}
			children = null;
			return false;
		}

		IEnumerable GetCachedChildren(object item) {
			IEnumerable children;
			if (itemToChildrenCache.TryGetValue(item, out children))
				return children;
			return null;
		}
	}

}
