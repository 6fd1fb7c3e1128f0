// Stand-in for the MVVM helpers' expression helper (absent framework).
using System;
using System.Linq.Expressions;
namespace DevExpress.Mvvm.Native {
    public static class ExpressionHelper {
        public static string GetPropertyName<T, TProperty>(Expression<Func<T, TProperty>> expression) { return default; }
    }
}
