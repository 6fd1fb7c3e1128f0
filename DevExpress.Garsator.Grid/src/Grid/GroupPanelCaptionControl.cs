/*
 * Content control whose only addition is passing its own type to SetDefaultStyleKey on
 * construction.
 */
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Grid {
    public class GroupPanelCaptionControl : System.Windows.Controls.ContentControl {
        public GroupPanelCaptionControl() {
            this.SetDefaultStyleKey(typeof(GroupPanelCaptionControl));
        }
    }
}
