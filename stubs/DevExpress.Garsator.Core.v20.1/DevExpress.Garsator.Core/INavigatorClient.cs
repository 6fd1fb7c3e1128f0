// Stand-in for the control suite's navigation-client contract (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Bars;
namespace DevExpress.Garsator.Core {
    public interface INavigatorClient {
        IEnumerable<INavigationItem> Items { get; }
        IList<IBarManagerControllerAction> MenuActions { get; }
        INavigationItem SelectedItem { get; set; }
        bool AcceptsCompactNavigation { get; }
        int PeekFormShowDelay { get; }
        int PeekFormHideDelay { get; }
        bool Compact { get; set; }
        bool IsAttached { get; set; }
        int MaxVisibleItems { set; }
    }
}
