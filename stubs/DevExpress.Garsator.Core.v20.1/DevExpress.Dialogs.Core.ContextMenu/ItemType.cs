// Stand-in for the control suite's context menu item kind (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public enum ItemType {
        Button,
        Check,
        Separator
    }
}
