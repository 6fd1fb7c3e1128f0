// Stand-in for the MVVM helpers' expression helper (absent framework).
using System;
using System.Linq.Expressions;
namespace DevExpress.Mvvm.Native {
    /// <summary>
    /// All return null, not the member name.
    /// </summary>
    public static class ExpressionHelper {
        public static string GetPropertyName<T, TProperty>(Expression<Func<T, TProperty>> expression) { return default; }
        public static string GetPropertyName<T>(Expression<Func<T>> expression) { return default; }
        public static string GetMethodName(Expression<Action> expression) { return default; }
    }
}
