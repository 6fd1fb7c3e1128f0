// Stand-in for the control suite's open file dialog service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IOpenFileDialogService {
        object File { get; set; }
        object Filter { get; set; }
        bool ShowDialog();
    }
}
