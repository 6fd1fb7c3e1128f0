// Stand-in for the MVVM helpers' folder browser dialog service contract (absent framework).
namespace DevExpress.Mvvm.UI {
    public interface IFolderBrowserDialogService {
    }
}
