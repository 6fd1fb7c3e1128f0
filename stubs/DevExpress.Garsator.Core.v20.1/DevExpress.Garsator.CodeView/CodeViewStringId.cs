// Stand-in for the code view's localized string ids (absent framework).
namespace DevExpress.Garsator.CodeView {
    public enum CodeViewStringId {
        ContextMenu_SelectAll,
        ContextMenu_Copy
    }
}
