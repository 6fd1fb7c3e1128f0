// Stand-in for the MVVM helpers' typed command contract (absent framework).
namespace DevExpress.Mvvm {
    public interface ICommand<T> : System.Windows.Input.ICommand {
    }
}
