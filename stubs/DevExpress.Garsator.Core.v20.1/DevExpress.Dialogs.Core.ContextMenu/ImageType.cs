// Stand-in for the control suite's context menu item image kind (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public enum ImageType {
        Normal
    }
}
