// Stand-in for the control suite's view-model helper methods (absent framework).
using System;
using System.Linq.Expressions;

namespace DevExpress.Mvvm.POCO {
    public static class POCOViewModelExtensions {
        public static bool IsInDesignMode(this object viewModel) { return default; }
        public static void RaisePropertyChanged<T, TProperty>(this T viewModel, Expression<Func<T, TProperty>> propertyExpression) { }
        public static void RaiseCanExecuteChanged<T>(this T viewModel, Expression<Action<T>> methodExpression) { }
    }
}
