// Stand-in for the control suite's shell file operations helper (absent framework).
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.Base.Helpers {
    public class FileOperationHelper {
        public static FileOperationHelper Instance { get; }
        public void RenameItem(IShellObject item, string newName) {
        }
    }
}
