/*
 * Immutable cache key that pairs an object with three display flags, so cached property lists can
 * be kept separately per object and per view setting. Two keys are equal only when their objects
 * are Equal and all three flags match.
 */
using DevExpress.Utils;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    class PropertiesCacheKey {
        readonly object key;
        readonly bool tabbedCategories;
        readonly bool showExpressions;
        readonly bool showLocalizedProperties;
        public PropertiesCacheKey(object key, bool tabbedCategories, bool showExpressions, bool showLocalizedProperties) {
            // Rejects null up front, because Equals and GetHashCode call methods on key.
            Guard.ArgumentNotNull(key, "key");
            this.key = key;
            this.tabbedCategories = tabbedCategories;
            this.showExpressions = showExpressions;
            this.showLocalizedProperties = showLocalizedProperties;
        }
        public override bool Equals(object obj) {
            var other = obj as PropertiesCacheKey;
            return other != null
                && other.key.Equals(key)
                && other.tabbedCategories == tabbedCategories
                && other.showExpressions == showExpressions
                && other.showLocalizedProperties == showLocalizedProperties;
        }
        /// <summary>
        /// XORs the four hashes. A bool hashes to 1 or 0, so keys that differ only in which single
        /// flag is set produce the same hash, and Equals then tells them apart.
        /// </summary>
        public override int GetHashCode() {
            return key.GetHashCode() ^ tabbedCategories.GetHashCode() ^ showExpressions.GetHashCode() ^ showLocalizedProperties.GetHashCode();
        }
    }
}
