// Stand-in for the control suite's new folder description (absent framework).
namespace DevExpress.Dialogs.Core.Items {
    public class NewFolderInfo {
        public string Name { get; }
    }
}
