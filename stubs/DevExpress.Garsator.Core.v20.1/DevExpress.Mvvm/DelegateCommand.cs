// Stand-in for the control suite's delegate command (absent framework).
using System;
using System.Windows.Input;
namespace DevExpress.Mvvm {
    public class DelegateCommand : ICommand {
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) { return default; }
        public void Execute(object parameter) { }
    }
}
