// Stand-in for the dialogs' breadcrumb history entry (absent framework).
namespace DevExpress.Garsator.Dialogs.Native {
    public class BreadCrumbHistoryItem {
    }
}
