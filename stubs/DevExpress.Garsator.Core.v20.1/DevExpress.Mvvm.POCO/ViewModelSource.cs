// Stand-in for the MVVM library's POCO view model factory (absent framework).
using System;
using System.Linq.Expressions;
namespace DevExpress.Mvvm.POCO {
    public static class ViewModelSource {
        public static T Create<T>(Expression<Func<T>> constructorExpression) {
            return default(T);
        }
    }
}
