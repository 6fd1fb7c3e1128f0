/*
 * Detail header part whose only addition is passing its own type to SetDefaultStyleKey on
 * construction.
 */
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class DetailHeaderControl : DetailHeaderControlBase {
        public DetailHeaderControl() {
            this.SetDefaultStyleKey(typeof(DetailHeaderControl));
        }
    }
}
