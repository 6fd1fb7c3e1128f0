// Stand-in for the control suite's custom dialog service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface ICustomDialogService {
        bool ShowDialog(string title, object viewModel);
    }
}
