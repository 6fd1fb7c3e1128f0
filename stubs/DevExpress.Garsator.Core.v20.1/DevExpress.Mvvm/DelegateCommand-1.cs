// Stand-in for the control suite's generic delegate command (absent framework).
using System;
using System.Windows.Input;
namespace DevExpress.Mvvm {
    public class DelegateCommand<T> : ICommand, ICommand<T> {
        public DelegateCommand(Action<T> executeMethod) { }
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod) { }
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) { return default; }
        public void Execute(object parameter) { }
    }
}
