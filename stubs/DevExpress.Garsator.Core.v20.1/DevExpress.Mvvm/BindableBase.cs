// Stand-in for the MVVM helpers' bindable base (absent framework).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
namespace DevExpress.Mvvm {
    /// <summary>
    /// Nothing here stores values or raises PropertyChanged, unlike the library.
    /// </summary>
    public class BindableBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        public static string GetPropertyName<T>(Expression<Func<T>> expression) { return default; }
        protected T GetProperty<T>(Expression<Func<T>> expression) { return default; }
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value) { return default; }
        protected void RaisePropertyChanged(string propertyName) { }
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action changedCallback) {
            return default;
        }
        protected void RaisePropertyChanged<T>(Expression<Func<T>> expression) { }
        protected void RaisePropertiesChanged<T1, T2>(Expression<Func<T1>> expression1, Expression<Func<T2>> expression2) { }
    }
}
