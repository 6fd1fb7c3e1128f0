// Stand-in for the control suite's command factory (absent framework).
using System;
using System.Windows.Input;
using DevExpress.Mvvm;
namespace DevExpress.Mvvm.Native {
    /// <summary>
    /// Every Create returns null here; the library builds a command.
    /// </summary>
    public static class DelegateCommandFactory {
        public static DelegateCommand<T> Create<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod) { return default; }
        public static ICommand Create(Action executeMethod) { return default; }
        public static ICommand Create(Action executeMethod, Func<bool> canExecuteMethod) { return default; }
        public static DelegateCommand<T> Create<T>(Action<T> executeMethod) { return default; }
        public static DelegateCommand<T> Create<T>(Action<T> executeMethod, bool useCommandManager) { return default; }
    }
}
