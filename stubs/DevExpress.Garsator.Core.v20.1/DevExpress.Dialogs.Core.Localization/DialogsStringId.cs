// Stand-in for the control suite's dialogs string identifiers (absent framework).
namespace DevExpress.Dialogs.Core.Localization {
    public enum DialogsStringId {
        FileDialogCreateNewFolderButton
    }
}
