// Stand-in for the MVVM helpers' delegate command (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Mvvm {
    /// <summary>
    /// Execute runs nothing and CanExecute gives false; the library calls the delegates.
    /// </summary>
    public class DelegateCommand : ICommand {
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod, bool? useCommandManager) { }
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod) { }
        public DelegateCommand(Action executeMethod) { }
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) { return default; }
        public void Execute(object parameter) { }
        public void RaiseCanExecuteChanged() { }
    }
}
