// Stand-in for the control suite's open file dialog service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IOpenFileDialogService {
        IFileInfo File { get; set; }
        string Filter { get; set; }
        bool ShowDialog();
    }
}
