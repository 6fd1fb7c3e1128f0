// Stand-in for the control suite's command contract (absent framework).
namespace DevExpress.Mvvm {
    public interface ICommand<T> {
        void Execute(object arg0);
    }
}
