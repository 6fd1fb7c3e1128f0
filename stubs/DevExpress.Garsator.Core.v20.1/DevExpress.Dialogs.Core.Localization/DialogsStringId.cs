// Stand-in for the control suite's dialogs string identifiers (absent framework).
namespace DevExpress.Dialogs.Core.Localization {
    public enum DialogsStringId {
        FileDialogCreateNewFolderButton,
        CMD_CollapseDir,
        CMD_ExpandDir,
        LabelCaption_OpenFile,
        DialogCaption_SelectFolder,
        SaveDialogCaption
    }
}
