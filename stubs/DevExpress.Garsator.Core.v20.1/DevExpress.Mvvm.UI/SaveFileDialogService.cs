// Stand-in for the MVVM helpers' save file dialog service (absent framework).
namespace DevExpress.Mvvm.UI {
    public class SaveFileDialogService : FileDialogServiceBase {
    }
}
