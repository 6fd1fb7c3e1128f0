// Stand-in for the MVVM helpers' folder browser dialog service (absent framework).
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Mvvm.UI {
    public class FolderBrowserDialogService {
        protected virtual IFolderBrowserDialog CreateFolderBrowserDialog() {
            return default;
        }
    }
}
