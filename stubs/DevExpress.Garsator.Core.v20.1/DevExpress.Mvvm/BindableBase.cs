// Stand-in for the MVVM helpers' bindable object base (absent framework).
using System;
using System.Linq.Expressions;
namespace DevExpress.Mvvm {
    public abstract class BindableBase {
        protected T GetProperty<T>(Expression<Func<T>> expression) {
            return default(T);
        }
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value) {
            return default;
        }
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action changedCallback) {
            return default;
        }
    }
}
