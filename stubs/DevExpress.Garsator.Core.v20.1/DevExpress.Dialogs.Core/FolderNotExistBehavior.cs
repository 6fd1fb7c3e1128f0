// Stand-in for the control suite's missing folder handling option (absent framework).
namespace DevExpress.Dialogs.Core {
    public enum FolderNotExistBehavior {
        SkipWithoutNotification
    }
}
