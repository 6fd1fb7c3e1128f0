// Stand-in for the control suite's view model base (absent framework).
using System;
using System.Linq.Expressions;

namespace DevExpress.Mvvm {
    public class ViewModelBase : BindableBase {
        protected void RaiseCanExecuteChanged(Expression<Action> commandMethodExpression) { }
        protected T GetService<T>() where T : class { return default; }
        public static bool IsInDesignMode { get; }
    }
}
