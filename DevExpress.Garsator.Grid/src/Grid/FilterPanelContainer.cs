/*
 * Container part that adds nothing to DetailControlPartContainer except passing its own type to
 * SetDefaultStyleKey.
 */
using DevExpress.Garsator.Grid;
using System.Windows.Controls;
using DevExpress.Garsator.Utils;
using System.Windows;

namespace DevExpress.Garsator.Grid {
    public class FilterPanelContainer : DetailControlPartContainer {
        public FilterPanelContainer() {
            this.SetDefaultStyleKey(typeof(FilterPanelContainer));
        }
    }
}
