/*
 * Detail header part that adds nothing to its base except passing its own type to
 * SetDefaultStyleKey.
 */
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class DetailContentControl : DetailHeaderControlBase {
        public DetailContentControl() {
            this.SetDefaultStyleKey(typeof(DetailContentControl));
        }
    }
}
