/*
 * Pairs an item's raw name with the text shown for it, and compares such pairs by value so they
 * can serve as dictionary keys.
 */
using System.Collections.Generic;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class AliasedItem {
        readonly string itemName;
        readonly string itemDisplayName;

        public AliasedItem(string itemName, string itemDisplayName) {
            this.itemName = itemName;
            this.itemDisplayName = itemDisplayName;
        }

        public string ItemName { get { return itemName; } }
        public string ItemDisplayName { get { return itemDisplayName; } }
    }

    /// <summary>
    /// Two items are equal only when both name and display name match, so ("Id", "Id") and ("Id",
    /// "Key") are different keys; the hash XORs the two strings' hashes.
    /// </summary>
    class AliasedItemComparer : IEqualityComparer<AliasedItem> {
        public bool Equals(AliasedItem x, AliasedItem y) {
            return x.ItemName == y.ItemName && x.ItemDisplayName == y.ItemDisplayName;
        }

        public int GetHashCode(AliasedItem obj) {
            return obj.ItemName.GetHashCode() ^ obj.ItemDisplayName.GetHashCode();
        }
    }
}
