/*
 * Detail-row control that adds nothing to its base except passing its own type to
 * SetDefaultStyleKey.
 */
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class DetailColumnHeadersControl : DetailRowControlBase {
        public DetailColumnHeadersControl() {
            this.SetDefaultStyleKey(typeof(DetailColumnHeadersControl));
        }
    }
}
