// Stand-in for the control suite's removed context menu item description (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class RemovedMenuItemInfo {
    }
}
