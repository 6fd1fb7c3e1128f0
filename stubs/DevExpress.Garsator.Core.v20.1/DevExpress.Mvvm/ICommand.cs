// Stand-in for the MVVM helpers' typed command (absent framework).
namespace DevExpress.Mvvm {
    public interface ICommand<T> : System.Windows.Input.ICommand {
        void Execute(object arg0);
    }
}
