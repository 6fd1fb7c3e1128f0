// Stand-in for the MVVM helpers' open file dialog service (absent framework).
namespace DevExpress.Mvvm.UI {
    public class OpenFileDialogService : FileDialogServiceBase {
    }
}
