// Stand-in for the dialogs' breadcrumb navigation history (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbNavigationHistory {
        public IList<BreadCrumbHistoryItem> History { get; }
    }
}
