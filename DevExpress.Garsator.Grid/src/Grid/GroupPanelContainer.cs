/*
 * Container part that passes its own type to SetDefaultStyleKey and tags itself with
 * GridMenuType.GroupPanel through DataControlPopupMenu.SetGridMenuType.
 */
using System.Windows;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Grid {
    public class GroupPanelContainer : DetailControlPartContainer {
        public GroupPanelContainer() {
            this.SetDefaultStyleKey(typeof(GroupPanelContainer));
            DataControlPopupMenu.SetGridMenuType(this, GridMenuType.GroupPanel);
        }
    }
}
