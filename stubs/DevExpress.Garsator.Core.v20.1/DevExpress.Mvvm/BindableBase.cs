// Stand-in for the control suite's bindable base (absent framework).
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DevExpress.Mvvm {
    public class BindableBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) { }
        protected void RaisePropertyChanged<T>(Expression<Func<T>> expression) { }
        protected void RaisePropertiesChanged<T1, T2>(Expression<Func<T1>> expression1, Expression<Func<T2>> expression2) { }
    }
}
