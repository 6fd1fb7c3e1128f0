// Stand-in for the code view's relay command helpers (absent framework).
using System;
using System.Windows.Input;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public static class RelayCommandExt {
        public static ICommand Command(Action<object> execute, Func<object, bool> canExecute, bool useCommandManager) { return default; }
        public static ICommand<T> Command<T>(Action<T> execute, Func<T, bool> canExecute, bool useCommandManager) { return default; }
        public static bool TryExecute(this ICommand command, object parameter) { return default; }
    }
}
